/*
 * Holds the elements shown under a BusinessItem line and renders them as one spanning table cell
 * per layout zone. Elements are grouped by zone through AddElementToLayoutZone. At write time,
 * CreateZoneTableCell sizes each cell to the number of cells the linked item row has in the same
 * zone, which lines the extra row up with the item row's columns. The item row must be filled
 * before WriteZoneElements is called, because a zone with no item cells renders nothing here.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using Fenlalio.CommonLibrary.MvcLib.ViewElements;
using Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements;

namespace AlneDex.BusinessItemLibrary.MVC.MVCViewElements
{
    /// <summary>
    /// Строка таблицы под строкой BusinessItem с дополнительными элементами
    /// </summary>
    public class MVCViewBusinessItemExtraContentLineTableRow : MVCViewElement
    {
        /// <summary>
        /// Zone collections are created on first use by AddElementToLayoutZone, so a zone that was
        /// never added has no key.
        /// </summary>
        private readonly Dictionary<LayoutZoneType, MVCViewElementCollection> _itemElements = new Dictionary<LayoutZoneType, MVCViewElementCollection>();

        public MVCViewBusinessItemExtraContentLineTableRow(MVCViewBusinessItemLineTableRow itemLineRow)
        {
            if (itemLineRow == null)
                throw new ArgumentNullException("itemLineRow");

            ItemLineRow = itemLineRow;
        }

        /// <summary>
        /// Строка BusinessItem, под которой выводится эта строка
        /// </summary>
        public MVCViewBusinessItemLineTableRow ItemLineRow { get; set; }

        /// <summary>
        /// Элементы по зонам
        /// </summary>
        public Dictionary<LayoutZoneType, MVCViewElementCollection> ItemElements
        {
            get { return _itemElements; }
        }

        /// <summary>
        /// Добавляет элемент в зону
        /// </summary>
        public void AddElementToLayoutZone(LayoutZoneType zone, MVCViewElement element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            MVCViewElementCollection zoneElements;
            // Creates and stores a zone's collection the first time that zone receives an element;
            // later elements for the zone are appended in call order.
            if (!_itemElements.TryGetValue(zone, out zoneElements))
            {
                zoneElements = new MVCViewElementCollection();
                _itemElements.Add(zone, zoneElements);
            }
            zoneElements.Add(element);
        }

        /// <summary>
        /// Создает ячейку зоны шириной во все ячейки зоны строки BusinessItem с элементами зоны;
        /// null, если в зоне строки BusinessItem нет ячеек
        /// </summary>
        public MVCViewTableCell CreateZoneTableCell(LayoutZoneType zone)
        {
            MVCViewElementCollection<MVCViewTableCell> itemLineCells;
            // Example: an item row with 3 Default cells gives the Default extra cell a ColumnSpan
            // of 3. A zone that is absent or empty in the item row returns null even if this row
            // holds elements for it, and those elements are then not rendered.
            if (!ItemLineRow.ItemElements.TryGetValue(zone, out itemLineCells) || itemLineCells.Count == 0)
                return null;

            MVCViewTableCell cell = new MVCViewTableCell();
            // Each cell built here gets the same Id "ExtraCell", one for each rendered zone.
            cell.Id = "ExtraCell";
            cell.CssClass = "PriceListLineCellBottom PriceListLineTableBellowCodesCell";
            cell.Controller = Controller;
            cell.ColumnSpan.Value = itemLineCells.Count;

            MVCViewElementCollection zoneElements;
            if (_itemElements.TryGetValue(zone, out zoneElements))
                cell.ChildElements.AddRange(zoneElements);
            return cell;
        }

        /// <summary>
        /// Выводит ячейку зоны
        /// </summary>
        public void WriteZoneElements(LayoutZoneType zone, HtmlTextWriter writer)
        {
            if (writer == null)
                throw new ArgumentNullException("writer");
            // ItemLineRow has a public setter and can be set to null after construction; this
            // check raises NullReferenceException before CreateZoneTableCell reads it.
            if (ItemLineRow == null)
                throw new NullReferenceException("ItemLineRow");

            MVCViewTableCell cell = CreateZoneTableCell(zone);
            if (cell != null)
                cell.Render(writer);
        }
    }
}
