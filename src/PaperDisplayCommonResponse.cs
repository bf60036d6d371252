/*
 * Defines numeric result codes and the CommonResponse XML root. ErrorCode is held as a string
 * rather than as ErrorType, so whatever text arrives in the element is kept as it is.
 */
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace Evritra.Modern.Contracts.PaperDisplay
{
    public enum ErrorType
    {
        SUCCESS = 0x00,

        FAIL = 0x01,

        NoCapability = 0x02
    }

    [XmlRoot(ElementName = "CommonResponse")]
    [SuppressMessage("Microsoft.Naming", "CA1716:ReservedLanguageIdentifiersShouldNotBeUsed", MessageId = "enabled")]
    [SuppressMessage("Microsoft.Naming", "CA1716:ReservedLanguageIdentifiersShouldNotBeUsed", MessageId = "value")]
    public sealed class CommonResponse
    {
        /// <summary>
        /// Serialized as an ErrorCode child element; a null value leaves the element out.
        /// </summary>
        [XmlElement(ElementName = "ErrorCode")]
        public string ErrorCode { set; get; }
    }
}
