/*
 * Element and attribute names in paper display settings XML; tagErrorCode matches Setting's
 * errorCode attribute, not CommonResponse's ErrorCode element.
 */
namespace Evritra.Modern.Contracts.PaperDisplay
{
    internal class PaperDisplaySettingXMLConstant
    {
        public const string tagSettingList = "SettingList";
        public const string tagManualModeList = "ManualModeList";
        public const string tagMode = "Mode";
        public const string tagSetting = "Setting";
        public const string tagKey = "key";
        public const string tagEnabled = "enabled";
        public const string tagErrorCode = "errorCode";
    }
}
