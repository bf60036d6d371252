/*
 * Loads one XML file named on the command line, picks a serializer type from the root element's
 * name, deserializes the file, prints one line per setting, capability or error code, and then
 * writes the object back to standard output as XML. Main owns the whole flow. Print dispatches on
 * the runtime type, and the two PrintSettings overloads flatten the top-level list and the
 * numbered manual modes into labelled lines. The exit code is 0 on success and 1 for a wrong
 * argument count, an unknown root, or a load or parse failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Evritra.Modern.Contracts.PaperDisplay.Example
{
    /// <summary>
    /// Plays a caller's part: reads one of the contract's four XML documents, prints what it holds
    /// and writes it back out as XML with the same serializer.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Exactly one argument, the file path, is accepted; any other count prints the usage
            // line and returns 1 before anything is read.
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- FILE");
                return 1;
            }

            try
            {
                // Loading into an XmlDocument first lets the root name be checked before a
                // serializer is chosen, and the same tree is then read through XmlNodeReader, so
                // the file is parsed once.
                XmlDocument document = new XmlDocument();
                document.Load(args[0]);
                PaperDisplayContractConstants names = PaperDisplayContractConstants.Get;
                // Maps each contract root element name to the class the serializer needs.
                Dictionary<string, Type> types = new Dictionary<string, Type>
                {
                    { names.DataTypePaperDisplayRequest, typeof(PaperDisplaySettingsRequest) },
                    { names.DataTypePaperDisplayResponse, typeof(PaperDisplaySettingsResponse) },
                    { names.DataTypeCapabilityResponse, typeof(CapabilityResponse) },
                    { names.DataTypeCommonResponse, typeof(CommonResponse) }
                };
                Type type;
                // Name is the qualified name, so a root written with a prefix finds no entry and
                // is reported the same way as a foreign document.
                if (!types.TryGetValue(document.DocumentElement.Name, out type))
                {
                    Console.Error.WriteLine("not a PaperDisplay document: <" + document.DocumentElement.Name + ">");
                    return 1;
                }

                XmlSerializer serializer = new XmlSerializer(type);
                object data = serializer.Deserialize(new XmlNodeReader(document));
                Print(data);
                // Serialize writes no trailing newline, so WriteLine ends the output before the
                // process exits.
                serializer.Serialize(Console.Out, data);
                Console.WriteLine();
                return 0;
            }
            catch (Exception e) when (e is IOException || e is XmlException || e is InvalidOperationException)
            {
                // The filter limits the catch to a missing or unreadable file, malformed XML and
                // the InvalidOperationException the serializer raises for content that does not
                // fit the type; any other exception propagates.
                Console.Error.WriteLine(args[0] + ": " + e.Message);
                return 1;
            }
        }

        /// <summary>
        /// A CapabilityResponse with no List fails its branch, and it also fails the CommonResponse
        /// test, so nothing is printed for it.
        /// </summary>
        private static void Print(object data)
        {
            if (data is PaperDisplaySettingsRequest request)
            {
                PrintSettings(request.SettingList, request.ManualList);
            }
            else if (data is PaperDisplaySettingsResponse response)
            {
                PrintSettings(response.SettingList, response.ManualList);
            }
            else if (data is CapabilityResponse capabilities && capabilities.List != null)
            {
                foreach (Capability capability in capabilities.List.Items)
                {
                    Console.WriteLine("Capability key=" + capability.key + " value=" + capability.value);
                }
            }
            else if (data is CommonResponse common)
            {
                Console.WriteLine("ErrorCode " + common.ErrorCode);
            }
        }

        /// <summary>
        /// Either list may be absent. Manual modes are numbered from 1, so the second mode's lines
        /// start with "Mode 2 Setting".
        /// </summary>
        private static void PrintSettings(SettingList settings, ManualModeList manualModes)
        {
            if (settings != null)
            {
                PrintSettings("Setting", settings.Items);
            }

            if (manualModes != null)
            {
                for (int i = 0; i < manualModes.ModeList.Count; i++)
                {
                    PrintSettings("Mode " + (i + 1) + " Setting", manualModes.ModeList[i].Items);
                }
            }
        }

        /// <summary>
        /// Concatenating a null enabled or errorCode yields empty text, so a setting without those
        /// values prints "errorCode=" with nothing after it.
        /// </summary>
        private static void PrintSettings(string label, List<Setting> settings)
        {
            foreach (Setting setting in settings)
            {
                Console.WriteLine(label + " key=" + setting.key + " value=" + setting.value
                    + " enabled=" + setting.enabled + " errorCode=" + setting.errorCode);
            }
        }
    }
}
