/*
 * Builds the view for one BusinessItem line. CreateWidgetRows finds the line's screen
 * configuration by name, walks its line columns and creates an element for the property each
 * column names. Each element goes either into a cell of the item row under the property's layout
 * zone or, for ExtraLine properties, into the Default zone of the extra row below it. The
 * constructor only stores its inputs: ItemLineRow, ExtraLineRow and Rows stay null until
 * CreateWidgetRows runs, and each call replaces them with new rows.
 */
using System;
using AlneDex.Mvc.Marketplace.TenderingSupport.Models;
using Fenlalio.CommonLibrary.MvcLib.Controllers;
using Fenlalio.CommonLibrary.MvcLib.ViewElements;
using Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements;

namespace AlneDex.BusinessItemLibrary.MVC.MVCViewElements
{
    /// <summary>
    /// Виджет строки BusinessItem: создает элементы свойств и размещает их в строках таблицы
    /// </summary>
    public class MVCViewBusinessItemLineWidget : MVCViewElement
    {
        /// <summary>
        /// Fixed at construction: true gives elements bound to the raw string nodes, and false
        /// gives unbound elements that may carry an UpdateViewModel trigger.
        /// </summary>
        private readonly bool _bindToDataSource;

        /// <param name="bindToDataSource">связывать ли элементы со значениями строки</param>
        public MVCViewBusinessItemLineWidget(IBusinessItemLineDataSource dataSource, BusinessItemConfiguration configuration, IBusinessItemSetUpDataSource setUpDataSource, bool bindToDataSource, MVCControllerBase ctrl)
        {
            if (dataSource == null)
                throw new ArgumentNullException("dataSource");
            if (configuration == null)
                throw new ArgumentNullException("configuration");
            if (setUpDataSource == null)
                throw new ArgumentNullException("setUpDataSource");
            if (ctrl == null)
                throw new ArgumentNullException("ctrl");

            DataSource = dataSource;
            Configuration = configuration;
            SetUpDataSource = setUpDataSource;
            _bindToDataSource = bindToDataSource;
            Controller = ctrl;
        }

        #region Свойства

        /// <summary>
        /// Строка BusinessItem
        /// </summary>
        public IBusinessItemLineDataSource DataSource { get; private set; }

        /// <summary>
        /// Конфигурация BusinessItem
        /// </summary>
        public BusinessItemConfiguration Configuration { get; private set; }

        /// <summary>
        /// Настройки страницы
        /// </summary>
        public IBusinessItemSetUpDataSource SetUpDataSource { get; private set; }

        /// <summary>
        /// Строка таблицы с ячейками строки BusinessItem
        /// </summary>
        public MVCViewBusinessItemLineTableRow ItemLineRow { get; private set; }

        /// <summary>
        /// Строка таблицы под строкой BusinessItem
        /// </summary>
        public MVCViewBusinessItemExtraContentLineTableRow ExtraLineRow { get; private set; }

        /// <summary>
        /// Строки таблицы виджета
        /// </summary>
        public MVCViewElementCollection Rows { get; private set; }

        #endregion

        /// <summary>
        /// Создает строки таблицы и размещает в них элементы свойств из столбцов экранной конфигурации строки
        /// </summary>
        public void CreateWidgetRows()
        {
            ItemLineRow = new MVCViewBusinessItemLineTableRow();
            ItemLineRow.ContextId = DataSource.Identifier.Value;
            ItemLineRow.Controller = Controller;
            // The extra row holds a reference to the item row, so its spans follow the cells that
            // the loop below adds to it.
            ExtraLineRow = new MVCViewBusinessItemExtraContentLineTableRow(ItemLineRow);
            ExtraLineRow.Controller = Controller;
            Rows = new MVCViewElementCollection { ItemLineRow, ExtraLineRow };

            // List.Find returns null when no screen has the line's ScreenConfigurationName, and
            // the member access on the next line then throws NullReferenceException.
            ScreenConfigurationType screenConfiguration = Configuration.ScreenConfigurations.ScreenConfiguration
                .Find(screen => screen.Name == DataSource.ScreenConfigurationName.Value);
            // The foreach casts each ColumnDisplayType to ColumnLineType, so a column of any other
            // type throws InvalidCastException.
            foreach (ColumnLineType column in screenConfiguration.Award.Item.Line.Items)
            {
                // Properties are matched by name, and the first match wins among duplicates. When
                // nothing matches, Find returns null and the call below throws
                // NullReferenceException.
                PropertyTypeBase property = Configuration.Properties.LineProperties.Items
                    .Find(item => item.Name == column.PropertyName);
                MVCViewElement element = _bindToDataSource
                    ? property.CreatePropertyBindedViewElement(DataSource, SetUpDataSource, Controller)
                    : property.CreatePropertyViewElement(DataSource, SetUpDataSource, Controller);

                // ExtraLine elements go unwrapped into the extra row's Default zone and end up in
                // one cell spanning the item row's Default cells; in the example, Updated spans
                // the 3 Default columns.
                if (property.LayoutZone == LayoutZoneType.ExtraLine)
                {
                    ExtraLineRow.AddElementToLayoutZone(LayoutZoneType.Default, element);
                    continue;
                }
                // Every other element gets its own cell with the column's width, added under the
                // property's zone, so cell order within a zone follows column order.
                MVCViewTableCell cell = new MVCViewTableCell();
                cell.Width = column.Width;
                cell.Controller = Controller;
                cell.ChildElements.Add(element);
                ItemLineRow.AddElementToLayoutZone(property.LayoutZone, cell);
            }
        }
    }
}
