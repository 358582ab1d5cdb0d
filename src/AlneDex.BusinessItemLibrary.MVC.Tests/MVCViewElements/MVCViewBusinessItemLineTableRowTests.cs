/*
 * Tests how MVCViewBusinessItemLineTableRow keeps its cells in a dictionary keyed by layout zone,
 * how AddElementToLayoutZone fills that dictionary and how WriteZoneElements renders one zone as
 * HTML. Each test gets a fresh row from SetUp, while one TestController is built once for the
 * fixture and handed to the cells the mock builder creates. The rendering test swaps in that mock
 * dictionary and compares the writer's output with an exact markup string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LanlaTec.Common.Tests;
using AlneDex.BusinessItemLibrary.MVC.MVCViewElements;
using NUnit.Framework;
using Fenlalio.CommonLibrary.MvcLib.Controllers;
using Fenlalio.CommonLibrary.MvcLib.ViewElements;
using Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements;
using Fenlalio.Practices.Mvc.Tests;

namespace AlneDex.BusinessItemLibrary.MVC.Tests.MVCViewElements
{
   [TestFixture]
   public class MVCViewBusinessItemLineTableRowTests
	{
		#region Properties
		
		public MVCViewBusinessItemLineTableRow TableRow { get; set; }
		public TestController TestCtrl { get; set; }

		#endregion

		#region Test Fixture
		[TestFixtureSetUp]
		public void FixtureSetUp()
		{
			// Built once per fixture, so every mock cell across all tests points at this same
			// controller instance.
			TestCtrl = new TestController();
		}

		[SetUp]
		public void SetUp()
		{
			// A new row per test keeps cells added by one test out of another test's ItemElements.
			TableRow = new MVCViewBusinessItemLineTableRow();
		}

		/// <summary>
		/// Builds a dictionary whose only key is Default, holding two cells with ids Cell1 and
		/// Cell2. Assigning it replaces the row's ItemElements outright, without going through
		/// AddElementToLayoutZone.
		/// </summary>
		public Dictionary<LayoutZoneType, MVCViewElementCollection<MVCViewTableCell>> CreateItemElementsMock()
		{
			var itemElements = new Dictionary<LayoutZoneType, MVCViewElementCollection<MVCViewTableCell>>();
			var list = new MVCViewElementCollection<MVCViewTableCell>
			{
				new MVCViewTableCell
				{
					Id = "Cell1",
					Controller = TestCtrl
				},
				new MVCViewTableCell
				{
					Id = "Cell2",
					Controller = TestCtrl
				}
			};


			itemElements.Add(LayoutZoneType.Default, list);

			return itemElements;
		}

		#endregion

		#region Test Methods

		[Test]
		public void MVCViewBusinessItemLineTableRow_ItemElementsNotNull()
		{
			Assert.IsNotNull(TableRow.ItemElements);
			// A new row starts with a non-null but empty dictionary, so no zone key exists until
			// something is added.
			Assert.IsEmpty(TableRow.ItemElements);
		}

		[Test]
		public void AddElementToLayoutZone_NullElement_ThrowsArgumentNullException()
		{
			// The helper also checks that the exception names the parameter "element".
			ExceptionAssert.AssertNullArgumentException("element", () => TableRow.AddElementToLayoutZone(LayoutZoneType.Default,null));
		}

		[Test]
		public void AddElementToLayoutZone_FirstElementInZone_Sucess()
		{
			var tableCell = new MVCViewTableCell
				{
					Id = "Cell1"
				};

			Assert.DoesNotThrow(() => TableRow.AddElementToLayoutZone(LayoutZoneType.Default, tableCell));

			// The Default entry is looked up directly, so the first add must have created that
			// zone's collection.
			var layoutDictionary = TableRow.ItemElements[LayoutZoneType.Default];
			Assert.IsNotNull(layoutDictionary);
			Assert.IsNotEmpty(layoutDictionary);
			Assert.AreEqual(1, layoutDictionary.Count);
			Assert.Contains(tableCell, layoutDictionary);
		}


		[Test]
		public void AddElementToLayoutZone_AddMultipleElements_Sucess()
		{
			var tableCell = new MVCViewTableCell
			{
				Id = "Cell1"
			};

			var tableCell2 = new MVCViewTableCell
			{
				Id = "Cell2"
			};

			Assert.DoesNotThrow(() => TableRow.AddElementToLayoutZone(LayoutZoneType.Default, tableCell));
			// A second add to the same zone appends to the existing collection rather than
			// replacing it, giving a count of 2.
			Assert.DoesNotThrow(() => TableRow.AddElementToLayoutZone(LayoutZoneType.Default, tableCell2));

			var layoutDictionary = TableRow.ItemElements[LayoutZoneType.Default];
			Assert.IsNotNull(layoutDictionary);
			Assert.IsNotEmpty(layoutDictionary);
			Assert.AreEqual(2, layoutDictionary.Count);
			Assert.Contains(tableCell, layoutDictionary);
			Assert.Contains(tableCell2, layoutDictionary);
		}

		[Test]
		public void WriteZoneElements_EmptyZone_Sucess()
		{
			var sb = new StringBuilder();
			var writer = TestsHelper.CreateHtmlTextWriter(out sb);

			// On a fresh row the Default zone has no entry at all; writing it must produce no
			// output and no exception.
			Assert.DoesNotThrow(() => TableRow.WriteZoneElements(LayoutZoneType.Default, writer));

			Assert.IsNullOrEmpty(sb.ToString());
		}

		[Test]
		public void WriteZoneElements_ElementsInZone_Sucess()
		{
			TableRow.ItemElements = CreateItemElementsMock();

			var sb = new StringBuilder();
			var writer = TestsHelper.CreateHtmlTextWriter(out sb);

			Assert.DoesNotThrow(() => TableRow.WriteZoneElements(LayoutZoneType.Default, writer));
			
			string resultString = sb.ToString();
			Assert.IsNotNullOrEmpty(resultString);
			// Each cell renders as a td carrying its id and a non-breaking space because the cells
			// have no content. The cells come out in collection order, Cell1 then Cell2.
			Assert.AreEqual("<td id=\"Cell1\">&nbsp;</td><td id=\"Cell2\">&nbsp;</td>", resultString);
		}
		#endregion
	}
}
