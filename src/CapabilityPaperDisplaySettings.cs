using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Evritra.Modern.Contracts.PaperDisplay
{
    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class CapabilityResponse
    {
        [XmlElementAttribute("CapabilityList", Form = XmlSchemaForm.Unqualified)]
        public CapabilityList List { get; set; }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class CapabilityList
    {
        public CapabilityList()
        {
            this.Items = new System.Collections.Generic.List<Capability>();
        }

        [XmlElementAttribute("Capability", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public System.Collections.Generic.List<Capability> Items { get; set; }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(AnonymousType = true)]
    public class Capability
    {
        [XmlAttribute()]
        public string key { get; set; }

        [XmlText()]
        public string value { get; set; }
    }
}
