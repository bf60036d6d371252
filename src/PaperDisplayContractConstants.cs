/*
 * Supplies the string names of the paper display contract: its name and version, command names,
 * value keys and data type names. Get lazily builds a single shared instance and returns it on
 * every call. The properties have private setters and Get is the only code that assigns them, so
 * every caller sees the same values. An instance made with the implicit public constructor has
 * every property null. The data type names equal the root class names of the XML contracts
 * declared alongside.
 */
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;


namespace Evritra.Modern.Contracts.PaperDisplay
{
    public class PaperDisplayContractConstants
    {
        /// <summary>
        /// Shared instance, null until the first call to Get builds it.
        /// </summary>
        private static PaperDisplayContractConstants _contractConstants;
        private static readonly object _contractConstantsLock = new object();
        public static PaperDisplayContractConstants Get
        {
            get
            {
                // The field is assigned before its properties are filled, so the null check and
                // the filling must happen under one lock; otherwise another thread could see a
                // non-null instance whose properties are still null.
                lock (_contractConstantsLock)
                {
                    if (_contractConstants == null)
                    {
                        _contractConstants = new PaperDisplayContractConstants();

                        // Contract identity; the version is fixed text.
                        _contractConstants.ContractName = "SystemManagement.PaperDisplay";
                        _contractConstants.ContractVersion = "1.0.0.0";
                        // Command names all follow a Verb-Noun form.
                        _contractConstants.CommandGetCapability = "Get-Capability";
                        _contractConstants.CommandGetAutoPaperDisplay = "Get-AutoPaperDisplay";
                        _contractConstants.CommandGetPaperDisplaySettings = "Get-PaperDisplaySettings";
                        _contractConstants.CommandGetPaperDisplaySettingsOnSystemChange = "Get-PaperDisplaySettingsOnSystemChange";
                        _contractConstants.CommandSetPaperDisplaySettings = "Set-PaperDisplaySettings";
                        _contractConstants.CommandResetManualPaperDisplay = "Reset-ManualPaperDisplaySettings";

                        _contractConstants.ValSupported = "PaperDisplayFeatureSupported";
                        _contractConstants.ValManualMode = "ManualPaperDisplay";
                        _contractConstants.ValAutoMode = "AutoPaperDisplay";
                        _contractConstants.ValAutoPreferred = "IsPaperDisplayAutoPreferenceEnabled";
                        _contractConstants.ValManualID = "ID";
                        _contractConstants.ValManualName = "Name";
                        _contractConstants.ValManualCT = "CT";
                        _contractConstants.ValIntermediateDuration = "IntermediateDuration";

                        // Each name matches a serializable root class, e.g.
                        // PaperDisplaySettingsRequest and CommonResponse.
                        _contractConstants.DataTypeCapabilityResponse = "CapabilityResponse";
                        _contractConstants.DataTypeCommonResponse = "CommonResponse";
                        _contractConstants.DataTypePaperDisplayRequest = "PaperDisplaySettingsRequest";
                        _contractConstants.DataTypePaperDisplayResponse = "PaperDisplaySettingsResponse";
                    }
                }

                // Returned after the lock is released; once set, the field is never reassigned, so
                // every later call returns the same object.
                return _contractConstants;
            }
        }

        /// <summary>
        /// Private setters keep these values fixed after Get has filled them.
        /// </summary>
        public string ContractName { get; private set; }
        public string ContractVersion { get; private set; }

        public string CommandGetCapability { get; private set; }
        public string CommandGetAutoPaperDisplay { get; private set; }
        public string CommandGetPaperDisplaySettings { get; private set; }
        public string CommandGetPaperDisplaySettingsOnSystemChange { get; private set; }
        public string CommandSetPaperDisplaySettings { get; private set; }
        public string CommandResetManualPaperDisplay { get; private set; }

        public string DataTypeCapabilityResponse { get; private set; }
        public string DataTypePaperDisplayRequest { get; private set; }
        public string DataTypePaperDisplayResponse { get; private set; }
        public string DataTypeCommonResponse { get; private set; }

        public string ValSupported { get; private set; }
        public string ValManualMode { get; private set; }
        public string ValAutoMode { get; private set; }
        public string ValAutoPreferred { get; private set; }
        public string ValManualName { get; private set; }
        public string ValManualCT { get; private set; }
        public string ValManualID { get; private set; }
        public string ValIntermediateDuration { get; private set; }
    }
}
