/*
 * Tests an extra-content row that is tied to an item line row. The extra row keeps its own
 * elements per layout zone. For one zone, it builds a single table cell whose column span equals
 * the number of cells the item line row has in that zone, and it places the extra row's own
 * elements inside that cell. SetUp builds a fresh pair of rows before every test. Each test fills
 * zones directly through ItemElements on either row, then checks AddElementToLayoutZone,
 * CreateZoneTableCell, or the exact HTML that WriteZoneElements writes.
 */
using System;
using System.Text;
using System.Web.UI;
using Fenlalio.CommonLibrary.MvcLib.ViewElements;
using Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements;

using NUnit.Framework;
using LanlaTec.Common.Tests;

using Fenlalio.Practices.Mvc.Tests;
using AlneDex.BusinessItemLibrary;
using AlneDex.BusinessItemLibrary.MVC.MVCViewElements;

namespace AlneDex.BusinessItemLibrary.MVC.Tests.MVCViewElements
{
    /// <summary>
    /// The fixture is used only against the Left zone. Each test starts from empty zones on both
    /// rows, so counts and HTML output depend only on what that test adds.
    /// </summary>
    [TestFixture]
    public class MVCViewBusinessItemExtraContentLineTableRowTests
    {
        /// <summary>
        /// This is the item line row whose cell count in a zone sets the column span of the extra
        /// row's cell. Tests fill it before calling the row under test.
        /// </summary>
        public MVCViewBusinessItemLineTableRow ItemTableRow { get; set; }

        /// <summary>
        /// This is the row under test. It is built around ItemTableRow, so any change to
        /// ItemTableRow.ItemElements is seen by it.
        /// </summary>
        public MVCViewBusinessItemExtraContentLineTableRow TableRow { get; set; }


        public TestController TestCtrl { get; set; }

        [TestFixtureSetUp]
        public void FixtureSetUp()
        {
            // The controller is built once for the whole fixture, unlike the two rows, which are
            // rebuilt before each test.
            TestCtrl = new TestController();
        }

        [SetUp]
        public void SetUp()
        {
            ItemTableRow = new MVCViewBusinessItemLineTableRow();
            // The extra row must be built after the item row, because the constructor rejects a
            // null item line row.
            TableRow = new MVCViewBusinessItemExtraContentLineTableRow(ItemTableRow);
            
        }

        [Test]
        public void MVCViewBusinessItemExtraContentLineTableRowTests_NullItemLineRow_ThrowsArgumentNullException()
        {
            // The expected parameter name "itemLineRow" must match the constructor's parameter
            // name, or the assertion fails.
            ExceptionAssert.AssertNullArgumentException(
                "itemLineRow",
                () => new MVCViewBusinessItemExtraContentLineTableRow(null));

        }

        [Test]
        public void MVCViewBusinessItemExtraContentLineTableRowTests_ItemElementsNotNull()
        {
            // A new row starts with an empty zone map rather than null, so callers can index into
            // it or add to it without a null check.
            Assert.IsNotNull(TableRow.ItemElements);
            Assert.IsEmpty(TableRow.ItemElements);
        }


        [Test]
        public void AddElementToLayoutZone_NullElement_ThrowsArgumentNullException()
        {
            ExceptionAssert.AssertNullArgumentException("element", () => TableRow.AddElementToLayoutZone(LayoutZoneType.Left, null));
        }


        /// <summary>
        /// When the first element is added to an empty zone, the zone's collection is created, so
        /// indexing Left afterwards finds exactly one element.
        /// </summary>
        [Test]
        public void AddElementToLayoutZone_FirstElementInZone_Sucess()
        {
            MVCViewTextBox textBox = new MVCViewTextBox() { Id = "TxtBox1" };

            Assert.DoesNotThrow(() => TableRow.AddElementToLayoutZone(LayoutZoneType.Left, textBox));

            var zoneElements = TableRow.ItemElements[LayoutZoneType.Left];
            Assert.IsNotNull(zoneElements);
            Assert.IsNotEmpty(zoneElements);
            Assert.AreEqual(1, zoneElements.Count);
            Assert.Contains(textBox, zoneElements);
        }

        /// <summary>
        /// A second add to the same zone appends to the existing collection instead of replacing
        /// it, so the count becomes 2 and both text boxes are present.
        /// </summary>
        [Test]
        public void AddElementToLayoutZone_AddMultipleElements_Sucess()
        {
            MVCViewTextBox textBox = new MVCViewTextBox() { Id = "TxtBox1" };
            MVCViewTextBox textBox2 = new MVCViewTextBox() { Id = "TxtBox2" };

            Assert.DoesNotThrow(() => TableRow.AddElementToLayoutZone(LayoutZoneType.Left, textBox));
            Assert.DoesNotThrow(() => TableRow.AddElementToLayoutZone(LayoutZoneType.Left, textBox2));

            var zoneElements = TableRow.ItemElements[LayoutZoneType.Left];
            Assert.IsNotNull(zoneElements);
            Assert.IsNotEmpty(zoneElements);
            Assert.AreEqual(2, zoneElements.Count);
            Assert.Contains(textBox, zoneElements);
            Assert.Contains(textBox2, zoneElements);
        }
        

        [Test]
        public void CreateZoneTableCell_EmptyItemLineZone_ReturnsEmptyTableCell()
        {
            // With no cells in the item line row's zone, no cell is produced at all, so the result
            // is null rather than an empty cell.
            MVCViewTableCell cell = TableRow.CreateZoneTableCell(LayoutZoneType.Left);

            Assert.IsNull(cell);
        }

        [Test]
        public void CreateZoneTableCell_ItemLineZoneWithOneElement_EmptyExtraZone_Sucess()
        {
            MVCViewTableCell itemLineCell = new MVCViewTableCell() { Id = "DummyTableCell" };
            // The item row gets one cell in Left while the extra row stays empty. The result is a
            // cell with no children and a column span of 1.
            ItemTableRow.ItemElements.Add(LayoutZoneType.Left, new MVCViewElementCollection<MVCViewTableCell>() { itemLineCell });


            MVCViewTableCell result = TableRow.CreateZoneTableCell(LayoutZoneType.Left);

            Assert.IsNotNull(result);
            Assert.IsEmpty(result.ChildElements);

            Assert.IsNotNull(result.ColumnSpan);
            Assert.IsTrue(result.ColumnSpan.HasValue);
            // ColumnSpan is a nullable wrapper around a value, so .Value.Value reads the plain
            // number. Here it is 1, matching the one item-line cell.
            Assert.AreEqual(1, result.ColumnSpan.Value.Value);
        }


        [Test]
        public void CreateZoneTableCell_ItemLineZoneWithOneElement_WithExtraZoneElements_Sucess()
        {
            MVCViewTableCell itemLineCell = new MVCViewTableCell() { Id = "DummyTableCell" };
            MVCViewTableCell tableRowCell = new MVCViewTableCell() { Id = "DummyTableRowCell" };

            // The extra row's zone holds an untyped element collection, while the item row's zone
            // holds typed table cells. Only the item row's count affects the span.
            TableRow.ItemElements.Add(LayoutZoneType.Left, new MVCViewElementCollection() { tableRowCell });
            ItemTableRow.ItemElements.Add(LayoutZoneType.Left, new MVCViewElementCollection<MVCViewTableCell>() { itemLineCell });


            MVCViewTableCell result = TableRow.CreateZoneTableCell(LayoutZoneType.Left);

            Assert.IsNotNull(result);
            Assert.IsNotEmpty(result.ChildElements);
            Assert.AreEqual(1, result.ChildElements.Count);
            // The extra row's element becomes the produced cell's only child, so the output keeps
            // the same instance that was added.
            Assert.Contains(tableRowCell, result.ChildElements);

            Assert.IsNotNull(result.ColumnSpan);
            Assert.IsTrue(result.ColumnSpan.HasValue);
            Assert.AreEqual(1, result.ColumnSpan.Value.Value);
        }

        [Test]
        public void CreateZoneTableCell_ItemLineZoneWithTwoElement_EmptyExtraZone_Sucess()
        {
            MVCViewTableCell itemLineCell = new MVCViewTableCell() { Id = "DummyTableCell" };
            MVCViewTableCell itemLineCell2 = new MVCViewTableCell() { Id = "DummyTableCell2" };
            ItemTableRow.ItemElements.Add(LayoutZoneType.Left, new MVCViewElementCollection<MVCViewTableCell>() { itemLineCell, itemLineCell2 });


            MVCViewTableCell result = TableRow.CreateZoneTableCell(LayoutZoneType.Left);

            Assert.IsNotNull(result);
            Assert.IsEmpty(result.ChildElements);

            Assert.IsNotNull(result.ColumnSpan);
            Assert.IsTrue(result.ColumnSpan.HasValue);
            // Two item-line cells give a span of 2, so the extra cell spans the full width that
            // the zone takes in the item line.
            Assert.AreEqual(2, result.ColumnSpan.Value.Value);
        }


        [Test]
        public void CreateZoneTableCell_ItemLineZoneWithTwoElement_WithExtraZoneElements_Sucess()
        {
            MVCViewTableCell tableRowCell = new MVCViewTableCell() { Id = "DummyTableRowCell" };
            MVCViewTableCell itemLineCell = new MVCViewTableCell() { Id = "DummyTableCell" };
            MVCViewTableCell itemLineCell2 = new MVCViewTableCell() { Id = "DummyTableCell2" };

            TableRow.ItemElements.Add(LayoutZoneType.Left, new MVCViewElementCollection() { tableRowCell });
            ItemTableRow.ItemElements.Add(LayoutZoneType.Left, new MVCViewElementCollection<MVCViewTableCell>() { itemLineCell, itemLineCell2 });


            MVCViewTableCell result = TableRow.CreateZoneTableCell(LayoutZoneType.Left);

            Assert.IsNotNull(result);
            Assert.IsNotEmpty(result.ChildElements);
            Assert.AreEqual(1, result.ChildElements.Count);
            Assert.Contains(tableRowCell, result.ChildElements);

            Assert.IsNotNull(result.ColumnSpan);
            Assert.IsTrue(result.ColumnSpan.HasValue);
            // One extra element together with two item-line cells gives one child and a span of 2.
            // The number of children and the span are set independently.
            Assert.AreEqual(2, result.ColumnSpan.Value.Value);
        }

        [Test]
        public void WriteZoneElements_NullWriter_ThrowsArgumentNullException()
        {
            // A null writer fails argument validation even though the item line row is present.
            ExceptionAssert.AssertNullArgumentException("writer", () => TableRow.WriteZoneElements(LayoutZoneType.Left, null));
        }


        [Test]
        public void WriteZoneElements_NullItemLineRow_ThrowsNullReferenceException()
        {
            HtmlTextWriter writer = TestsHelper.CreateHtmlTextWriter();
            // The constructor rejects null, but the property can still be cleared afterwards.
            // WriteZoneElements then fails with a NullReferenceException for ItemLineRow.
            TableRow.ItemLineRow = null;

            ExceptionAssert.AssertNullReferenceException("ItemLineRow", () => TableRow.WriteZoneElements(LayoutZoneType.Left, writer));
        }

        [Test]
        public void WriteZoneElements_EmptyItemZone_Sucess()
        {
            StringBuilder stringBuilder;
            HtmlTextWriter writer = TestsHelper.CreateHtmlTextWriter(out stringBuilder);

            Assert.DoesNotThrow(() => TableRow.WriteZoneElements(LayoutZoneType.Left, writer));

            // When the item zone is empty, no cell is built, so nothing at all is written, not
            // even an empty td.
            Assert.IsNullOrEmpty(stringBuilder.ToString());
        }



        [Test]
        public void WriteZoneElements_ItemLineZoneWithElements_ExtraRowWithoutElements_Sucess()
        {
            MVCViewElementCollection<MVCViewTableCell> itemLineElements = new MVCViewElementCollection<MVCViewTableCell>()
            {
                new MVCViewTableCell(){ Id="DummyCell1"},
                new MVCViewTableCell(){ Id="DummyCell2"}
            };
            ItemTableRow.ItemElements.Add(LayoutZoneType.Left, itemLineElements);

            StringBuilder stringBuilder;
            HtmlTextWriter writer = TestsHelper.CreateHtmlTextWriter(out stringBuilder);

            Assert.DoesNotThrow(() => TableRow.WriteZoneElements(LayoutZoneType.Left, writer));

            string result = stringBuilder.ToString();

            Assert.IsNotNullOrEmpty(result);
            // With two item-line cells and no extra elements, a td with id ExtraCell, fixed
            // classes and colspan 2 is written, holding a non-breaking space as its only content.
            Assert.AreEqual(@"<td id=""ExtraCell"" class=""PriceListLineCellBottom PriceListLineTableBellowCodesCell"" colspan=""2"">&nbsp;</td>", result);
        }

        [Test]
        public void WriteZoneElements_ItemLineZoneWithElements_ExtraRowWithElements_Sucess()
        {
            MVCViewSpan itemRowElement = new MVCViewSpan() { Id = "DummyTableRowTextBox" };

            MVCViewElementCollection<MVCViewTableCell> itemLineElements = new MVCViewElementCollection<MVCViewTableCell>()
            {
                new MVCViewTableCell(){ Id="DummyCell1"},
                new MVCViewTableCell(){ Id="DummyCell2"}
            };
            ItemTableRow.ItemElements.Add(LayoutZoneType.Left, itemLineElements);


            TableRow.ItemElements.Add(LayoutZoneType.Left, new MVCViewElementCollection() { itemRowElement });

            StringBuilder stringBuilder;
            HtmlTextWriter writer = TestsHelper.CreateHtmlTextWriter(out stringBuilder);

            Assert.DoesNotThrow(() => TableRow.WriteZoneElements(LayoutZoneType.Left, writer));

            string result = stringBuilder.ToString();

            Assert.IsNotNullOrEmpty(result);
            // The same td is written, but the extra row's span is rendered inside it in place of
            // the non-breaking space, with that span's own default class.
            Assert.AreEqual(@"<td id=""ExtraCell"" class=""PriceListLineCellBottom PriceListLineTableBellowCodesCell"" colspan=""2""><span id=""DummyTableRowTextBox"" class=""FenlalioSpan""></span></td>", result);
        }
    }
}
