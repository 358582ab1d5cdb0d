/*
 * Groups the table cells of one BusinessItem line by layout zone and renders the cells of a chosen
 * zone in the order they were added. The extra-content row reads ItemElements to size its spanning
 * cells, so the cell counts here decide its column spans.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using Fenlalio.CommonLibrary.MvcLib.ViewElements;
using Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements;

namespace AlneDex.BusinessItemLibrary.MVC.MVCViewElements
{
    /// <summary>
    /// Строка таблицы с ячейками строки BusinessItem, разложенными по зонам
    /// </summary>
    public class MVCViewBusinessItemLineTableRow : MVCViewElement
    {
        private Dictionary<LayoutZoneType, MVCViewElementCollection<MVCViewTableCell>> _itemElements = new Dictionary<LayoutZoneType, MVCViewElementCollection<MVCViewTableCell>>();

        /// <summary>
        /// Идентификатор контекста (идентификатор строки BusinessItem)
        /// </summary>
        public string ContextId { get; set; }

        /// <summary>
        /// Ячейки по зонам
        /// </summary>
        public Dictionary<LayoutZoneType, MVCViewElementCollection<MVCViewTableCell>> ItemElements
        {
            get { return _itemElements; }
            // The setter replaces the whole dictionary, and the extra row reads the new one from
            // then on; a null value makes AddElementToLayoutZone and WriteZoneElements throw.
            set { _itemElements = value; }
        }

        /// <summary>
        /// Добавляет ячейку в зону
        /// </summary>
        public void AddElementToLayoutZone(LayoutZoneType zone, MVCViewTableCell element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            MVCViewElementCollection<MVCViewTableCell> zoneElements;
            // Creates a zone's collection on its first cell, so only zones that received cells
            // appear as keys.
            if (!_itemElements.TryGetValue(zone, out zoneElements))
            {
                zoneElements = new MVCViewElementCollection<MVCViewTableCell>();
                _itemElements.Add(zone, zoneElements);
            }
            zoneElements.Add(element);
        }

        /// <summary>
        /// Выводит ячейки зоны
        /// </summary>
        public void WriteZoneElements(LayoutZoneType zone, HtmlTextWriter writer)
        {
            MVCViewElementCollection<MVCViewTableCell> zoneElements;
            // A zone that never received a cell writes nothing at all.
            if (!_itemElements.TryGetValue(zone, out zoneElements))
                return;

            foreach (MVCViewTableCell cell in zoneElements)
            {
                cell.Render(writer);
            }
        }
    }
}
