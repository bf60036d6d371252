/*
 * xUnit tests that pin the XML shape of the contract classes by passing them through
 * XmlSerializer. Write and Read wrap the serializer around strings. The request test inspects the
 * written tree with LINQ to XML, using the statically imported tag constants. The response tests
 * parse handwritten XML, and the last two tests check the error code's number and that each
 * DataType name equals its class's root element. Each test builds its own objects, so the only
 * shared state is the read-only Names instance.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using Xunit;
using static Evritra.Modern.Contracts.PaperDisplay.PaperDisplaySettingXMLConstant;

namespace Evritra.Modern.Contracts.PaperDisplay.Tests
{
    public class PaperDisplayContractTests
    {
        private static readonly PaperDisplayContractConstants Names = PaperDisplayContractConstants.Get;

        /// <summary>
        /// Serializes into an in-memory string, declaration included, which XDocument.Parse accepts
        /// as it stands.
        /// </summary>
        private static string Write<T>(T data)
        {
            StringWriter writer = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(writer, data);
            return writer.ToString();
        }

        private static T Read<T>(string xml)
        {
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
        }

        /// <summary>
        /// Leaves enabled and errorCode untouched, and the request test expects such a setting to
        /// be written as enabled="True" with no errorCode attribute.
        /// </summary>
        private static Setting NewSetting(string key, string value)
        {
            Setting setting = new Setting();
            setting.key = key;
            setting.value = value;
            return setting;
        }

        [Fact]
        public void RequestIsWrittenUnderTheContractNames()
        {
            PaperDisplaySettingsRequest request = new PaperDisplaySettingsRequest();
            request.SettingList = new SettingList();
            request.SettingList.Items.Add(NewSetting(Names.ValAutoMode, "1"));
            // The second setting carries an explicit failure, so the written output covers both
            // the default attributes and the set ones.
            Setting failed = NewSetting(Names.ValIntermediateDuration, "30");
            failed.enabled = bool.FalseString;
            failed.errorCode = "1";
            request.SettingList.Items.Add(failed);
            request.ManualList = new ManualModeList();
            // Builds two modes whose second setting value is "650" followed by the mode id, so
            // mode 2 holds "6502", which is checked further down.
            foreach (string id in new[] { "1", "2" })
            {
                ManualMode mode = new ManualMode();
                mode.Items.Add(NewSetting(Names.ValManualID, id));
                mode.Items.Add(NewSetting(Names.ValManualCT, "650" + id));
                request.ManualList.ModeList.Add(mode);
            }

            // The output is parsed back instead of compared as text, so attribute order and
            // whitespace do not affect the assertions.
            XElement root = XDocument.Parse(Write(request)).Root;

            XElement[] settings = root.Element(tagSettingList).Elements(tagSetting).ToArray();
            Assert.Equal(2, settings.Length);
            Assert.Equal(Names.ValAutoMode, (string)settings[0].Attribute(tagKey));
            // The key is an attribute, while the value is the element's text.
            Assert.Equal("1", settings[0].Value);
            Assert.Equal(bool.TrueString, (string)settings[0].Attribute(tagEnabled));
            Assert.Null(settings[0].Attribute(tagErrorCode));
            Assert.Equal(bool.FalseString, (string)settings[1].Attribute(tagEnabled));
            Assert.Equal("1", (string)settings[1].Attribute(tagErrorCode));
            XElement[] modes = root.Element(tagManualModeList).Elements(tagMode).ToArray();
            Assert.Equal(2, modes.Length);
            Assert.Equal(new[] { Names.ValManualID, Names.ValManualCT },
                modes[1].Elements(tagSetting).Select(setting => (string)setting.Attribute(tagKey)));
            // Casting an XElement to string yields its text content, here the last setting of the
            // second mode.
            Assert.Equal("6502", (string)modes[1].Elements(tagSetting).Last());

            // A null ManualList must leave the element out entirely rather than write an empty
            // ManualModeList.
            request.ManualList = null;
            Assert.Null(XDocument.Parse(Write(request)).Root.Element(tagManualModeList));
        }

        [Fact]
        public void ResponseIsRead()
        {
            // The first setting carries both optional attributes and the second carries neither,
            // so reading exercises the stated values and the defaults.
            PaperDisplaySettingsResponse response = Read<PaperDisplaySettingsResponse>(
                "<PaperDisplaySettingsResponse><SettingList>"
                + "<Setting key=\"AutoPaperDisplay\" enabled=\"False\" errorCode=\"2\">0</Setting>"
                + "<Setting key=\"IntermediateDuration\">30</Setting>"
                + "</SettingList><ManualModeList>"
                + "<Mode><Setting key=\"ID\">1</Setting><Setting key=\"Name\">Day</Setting></Mode>"
                + "<Mode><Setting key=\"ID\">2</Setting></Mode>"
                + "</ManualModeList></PaperDisplaySettingsResponse>");

            Setting failed = response.SettingList.Items[0];
            Assert.Equal(Names.ValAutoMode, failed.key);
            Assert.Equal("0", failed.value);
            Assert.Equal(bool.FalseString, failed.enabled);
            Assert.Equal("2", failed.errorCode);
            Setting plain = response.SettingList.Items[1];
            // A missing enabled attribute is expected to read as TrueString, and a missing
            // errorCode stays null.
            Assert.Equal(bool.TrueString, plain.enabled);
            Assert.Null(plain.errorCode);
            Assert.Equal(2, response.ManualList.ModeList.Count);
            // Items[1] of the first mode is the setting keyed "Name".
            Assert.Equal("Day", response.ManualList.ModeList[0].Items[1].value);
            // Single throws unless the second mode holds exactly one setting, so this line checks
            // the count as well as the value.
            Assert.Equal("2", response.ManualList.ModeList[1].Items.Single().value);
        }

        [Fact]
        public void CapabilityResponseIsRead()
        {
            CapabilityResponse response = Read<CapabilityResponse>(
                "<CapabilityResponse><CapabilityList>"
                + "<Capability key=\"PaperDisplayFeatureSupported\">True</Capability>"
                + "<Capability key=\"ManualPaperDisplay\">False</Capability>"
                + "</CapabilityList></CapabilityResponse>");

            Assert.Equal(new[] { Names.ValSupported, Names.ValManualMode },
                response.List.Items.Select(capability => capability.key));
            // Capability values stay the raw strings "True" and "False" rather than being parsed
            // to bool.
            Assert.Equal(new[] { "True", "False" }, response.List.Items.Select(capability => capability.value));
        }

        [Fact]
        public void CommonResponseCarriesAnErrorTypeCode()
        {
            CommonResponse response = new CommonResponse();
            // ErrorCode is a string, so the enum travels as its integer written in the invariant
            // culture. The next assertion expects NoCapability to come out as "2".
            response.ErrorCode = ((int)ErrorType.NoCapability).ToString(CultureInfo.InvariantCulture);

            string xml = Write(response);

            Assert.Equal("2", (string)XDocument.Parse(xml).Root.Element("ErrorCode"));
            // Enum.Parse accepts the numeric string, so reading the XML back maps "2" to the same
            // enum member.
            Assert.Equal(ErrorType.NoCapability, Enum.Parse<ErrorType>(Read<CommonResponse>(xml).ErrorCode));
        }

        [Fact]
        public void DataTypeNamesAreTheRootElementNames()
        {
            // Default-constructed objects are enough because only the root name is compared, and
            // LocalName ignores any namespace.
            Assert.Equal(Names.DataTypePaperDisplayRequest, XDocument.Parse(Write(new PaperDisplaySettingsRequest())).Root.Name.LocalName);
            Assert.Equal(Names.DataTypePaperDisplayResponse, XDocument.Parse(Write(new PaperDisplaySettingsResponse())).Root.Name.LocalName);
            Assert.Equal(Names.DataTypeCapabilityResponse, XDocument.Parse(Write(new CapabilityResponse())).Root.Name.LocalName);
            Assert.Equal(Names.DataTypeCommonResponse, XDocument.Parse(Write(new CommonResponse())).Root.Name.LocalName);
        }
    }
}
