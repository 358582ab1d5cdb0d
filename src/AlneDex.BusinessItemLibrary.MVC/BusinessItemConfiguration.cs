using System.Collections.Generic;

namespace AlneDex.BusinessItemLibrary.MVC
{
    /// <summary>
    /// Конфигурация BusinessItem: свойства строки и экранные конфигурации
    /// </summary>
    public class BusinessItemConfiguration
    {
        public ConfigurationItemsPropertiesType Properties { get; set; }

        public DisplayOptionsType ScreenConfigurations { get; set; }
    }

    /// <summary>
    /// Свойства элементов конфигурации
    /// </summary>
    public class ConfigurationItemsPropertiesType
    {
        public PropertiesType LineProperties { get; set; }
    }

    /// <summary>
    /// Список свойств
    /// </summary>
    public class PropertiesType
    {
        public List<PropertyTypeBase> Items { get; set; }
    }

    /// <summary>
    /// Конфигурационная часть свойства строки
    /// </summary>
    public class PropertyTypeBaseGenerated
    {
        public string Name { get; set; }

        public PropertyLabels Labels { get; set; }

        public LayoutZoneType LayoutZone { get; set; }

        public bool LayoutZoneSpecified { get; set; }

        public DocumentConfigurationType DocumentConfigurations { get; set; }
    }

    /// <summary>
    /// Заголовки свойства
    /// </summary>
    public class PropertyLabels
    {
        public PropertyLabelItem Default { get; set; }
    }

    /// <summary>
    /// Заголовок свойства
    /// </summary>
    public class PropertyLabelItem
    {
        public string Text { get; set; }
    }

    /// <summary>
    /// Зона размещения свойства в строке
    /// </summary>
    public enum LayoutZoneType
    {
        Default,
        Left,
        ExtraLine
    }

    /// <summary>
    /// Настройки свойства для документов
    /// </summary>
    public class DocumentConfigurationType
    {
        public DocumentsDefaultConfiguration DefaultBehaviour { get; set; }
    }

    /// <summary>
    /// Настройки свойства для документов по умолчанию
    /// </summary>
    public class DocumentsDefaultConfiguration
    {
        public PropertyDisplayModesType Mode { get; set; }

        public bool ModeSpecified { get; set; }
    }

    /// <summary>
    /// Режим отображения свойства
    /// </summary>
    public enum PropertyDisplayModesType
    {
        Display
    }

    /// <summary>
    /// Экранные конфигурации
    /// </summary>
    public class DisplayOptionsType
    {
        public List<ScreenConfigurationType> ScreenConfiguration { get; set; }
    }

    /// <summary>
    /// Экранная конфигурация
    /// </summary>
    public class ScreenConfigurationType
    {
        public string Name { get; set; }

        public AwardDocumentSpecificationType Award { get; set; }
    }

    /// <summary>
    /// Отображение документа Award
    /// </summary>
    public class AwardDocumentSpecificationType
    {
        public DocumentDisplaySpecificationConfigurationType Item { get; set; }
    }

    /// <summary>
    /// Отображение документа
    /// </summary>
    public class DocumentDisplaySpecificationConfigurationType
    {
        public LineConfigurationType Line { get; set; }
    }

    /// <summary>
    /// Столбцы строки
    /// </summary>
    public class LineConfigurationType
    {
        public List<ColumnDisplayType> Items { get; set; }
    }

    /// <summary>
    /// Столбец
    /// </summary>
    public class ColumnDisplayType
    {
        public string Width { get; set; }
    }

    /// <summary>
    /// Столбец строки, показывающий свойство
    /// </summary>
    public class ColumnLineType : ColumnDisplayType
    {
        public string PropertyName { get; set; }
    }
}
