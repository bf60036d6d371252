/*
 * Element names for capability XML, matching the serializer attributes' names.
 */
namespace Evritra.Modern.Contracts.PaperDisplay
{
    class CapabilityXMLConstant
    {
        public const string tagCapabilityList = "CapabilityList";
        public const string tagCapability = "Capability";
    }
}
