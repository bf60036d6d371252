/*
 * Declares the XmlSerializer shapes for paper display settings requests and responses. Both roots
 * have the same members: an optional SettingList of flat Setting entries and an optional
 * ManualModeList of Mode elements, each Mode holding its own Setting entries. Every Setting
 * carries key, enabled and errorCode attributes, with its text as value.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Evritra.Modern.Contracts.PaperDisplay
{
    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class PaperDisplaySettingsRequest
    {
        [XmlElementAttribute("SettingList", Form = XmlSchemaForm.Unqualified)]
        public SettingList SettingList { get; set; }

        [XmlElementAttribute("ManualModeList", Form = XmlSchemaForm.Unqualified)]
        public ManualModeList ManualList { get; set; }
    }

    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class PaperDisplaySettingsResponse
    {
        [XmlElementAttribute("SettingList", Form = XmlSchemaForm.Unqualified)]
        public SettingList SettingList { get; set; }

        [XmlElementAttribute("ManualModeList", Form = XmlSchemaForm.Unqualified)]
        public ManualModeList ManualList { get; set; }
    }

    [XmlTypeAttribute(AnonymousType = true)]
    public sealed class SettingList
    {
        /// <summary>
        /// Lists start empty, so a new object can be filled and serialized without a null check.
        /// </summary>
        public SettingList()
        {
            this.Items = new System.Collections.Generic.List<Setting>();
        }

        /// <summary>
        /// IsNullable lets a null entry be written as an element marked xsi:nil instead of being
        /// dropped.
        /// </summary>
        [XmlElementAttribute("Setting", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public System.Collections.Generic.List<Setting> Items { get; set; }
    }

    [XmlTypeAttribute(AnonymousType = true)]
    public sealed class ManualModeList
    {
        public ManualModeList()
        {
            this.ModeList = new System.Collections.Generic.List<ManualMode>();
        }

        /// <summary>
        /// Each ModeList entry becomes a Mode element directly under ManualModeList, with no
        /// wrapper element.
        /// </summary>
        [XmlElementAttribute("Mode")]
        public System.Collections.Generic.List<ManualMode> ModeList { get; set; }
    }

    [XmlTypeAttribute(AnonymousType = true)]
    public sealed class ManualMode
    {
        public ManualMode()
        {
            this.Items = new System.Collections.Generic.List<Setting>();
        }

        [XmlElementAttribute("Setting", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public System.Collections.Generic.List<Setting> Items { get; set; }
    }

    [XmlTypeAttribute(AnonymousType = true)]
    public sealed class Setting
    {
        /// <summary>
        /// A new Setting is enabled ("True") with empty key and text; errorCode stays null and is
        /// therefore left out of the XML.
        /// </summary>
        public Setting()
        {
            key = string.Empty;
            value = string.Empty;
            enabled = bool.TrueString;
        }

        [XmlAttribute()]
        public string key { get; set; }

        [XmlText()]
        public string value { get; set; }

        [XmlAttribute()]
        public string enabled { get; set; }

        [XmlAttribute()]
        public string errorCode { get; set; }
    }
}
