/*
 * Checks KNXInstallationChecks, ProjectComparer and the section comparers against XML fixtures
 * under data/config, deserialized into knxinstallation. Each test loads fresh copies, so what one
 * test changes never reaches another. The static constructor places the schema where ValidateXML
 * looks for it, and ProjectComparer's non-public ApplyChanges is reached through reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Xunit;
using Zenbeto.KNXApp.Configuration;
using Zenbeto.KNXApp.XMLGenerator;
using Reason = Zenbeto.KNXApp.XMLGenerator.ProjectComparer.Difference.Reason;

public class ConfigurationTests
{
    // The test output folder (xunit runs a shadow copy of the assembly elsewhere).
    static readonly string Output = Path.GetDirectoryName(new Uri(typeof(ConfigurationTests).Assembly.CodeBase).LocalPath);

    static string Data(string name) => Path.Combine(Output, "data", "config", name);

    static ConfigurationTests()
    {
        // ValidateXML reads the schema from the XSD folder next to the running executable, which
        // under the test run is the test host's; the build ships it next to the tests.
        var xsd = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "XSD", "KNXApp_v10.xsd");
        // Does nothing when the folder already exists.
        Directory.CreateDirectory(Path.GetDirectoryName(xsd));
        // Overwrites a schema left by an earlier run.
        File.Copy(Path.Combine(Output, "XSD", "KNXApp_v10.xsd"), xsd, true);
    }

    /// <summary>
    /// Builds a new object graph on every call, so callers may change it freely.
    /// </summary>
    static knxinstallation Load(string name)
    {
        using (var f = File.OpenRead(Data(name)))
            return (knxinstallation)new XmlSerializer(typeof(knxinstallation)).Deserialize(f);
    }

    /// <summary>
    /// Returns null for an id with no element, as the deletion check relies on.
    /// </summary>
    static knxinstallationZoneRoomElement Element(knxinstallation c, string id) => c.GetElement(id);

    [Fact]
    public void ValidateXml_ValidFilePasses_InvalidFileGivesErrorsAndMissingComobj()
    {
        // GetValidationErrors turns the validation result into messages and lists, through its out
        // parameter, the elements missing communication objects.
        var ok = KNXInstallationChecks.GetValidationErrors(KNXInstallationChecks.ValidateXML(Data("installation.xml")), out var noneMissing);
        Assert.Empty(ok);
        Assert.Empty(noneMissing);

        // invalid.xml is expected to give two errors and one missing entry, on the element with id
        // 1.
        var errors = KNXInstallationChecks.GetValidationErrors(KNXInstallationChecks.ValidateXML(Data("invalid.xml")), out var missing).ToList();
        Assert.Equal(2, errors.Count);
        var m = Assert.Single(missing);
        Assert.Equal("element", m.XmlElement);
        Assert.Equal("1", m.SourceElement.GetAttribute("id"));
    }

    [Fact]
    public void MissingMandatoryComObjs_ListsTheDimmerWithoutOnOff()
    {
        // The fixture's dimmer, id 2, lacks its OnOff object; it is the only element reported.
        var m = Assert.Single(KNXInstallationChecks.GetMissingMandatoryComObjs(Load("installation.xml")));
        Assert.Equal("2", m.KnxElement);
        Assert.Contains("OnOff", m.Message);
    }

    [Fact]
    public void PostProcess_TrimsNamesAndCompletesSetpointFeedback()
    {
        var c = Load("installation.xml");
        KNXInstallationChecks.PostProcessConfiguration(c);

        // The expected values are those of the fixture with surrounding whitespace trimmed.
        Assert.Equal("Installation1", c.name);
        Assert.Equal("secret", c.options.password);
        Assert.Equal("1234", c.options.burglaralarmpassword);
        Assert.Equal("127.0.0.1", c.options.knxipserver[0].host.Value);
        // The programmed command gets a programmed feedback copied from the working one, and the
        // working feedback, with no working command, goes.
        var objs = Element(c, "3").comobj;
        // Element 3 ends with two objects, one of them the new programmed feedback on group
        // address 2052.
        Assert.Equal(2, objs.Length);
        var fb = Assert.Single(objs, x => x.isfeedback);
        Assert.Equal("programmed", fb.meta.Single().value);
        Assert.Equal(new ushort[] { 2052 }, fb.groupaddress);

        // A set point feedback without meta stays as it is.
        c = Load("installation.xml");
        var e = Element(c, "3");
        e.comobj = e.comobj.Concat(new[] { new comobj { name = comobjtype.SetPoint, isfeedback = true, groupaddress = new ushort[] { 2057 }, size = 16 } }).ToArray();
        KNXInstallationChecks.PostProcessConfiguration(c);
        Assert.Contains(e.comobj, x => x.meta == null);
    }

    [Fact]
    public void Export_RemovesExcludedAndEmpty_RecalcsVersion_AndValidates()
    {
        // The same steps in the same order as an export: post-process, drop excluded items, drop
        // empty zones and rooms, then set the version.
        var c = Load("installation.xml");
        KNXInstallationChecks.PostProcessConfiguration(c);
        KNXInstallationChecks.RemoveExcludedItems(c);
        KNXInstallationChecks.RemoveEmptyZonesRooms(c);
        KNXInstallationChecks.RecalcVersion(c);

        // The fixture's only camera is excluded, so the array goes; the version test below clears
        // that flag to bring it back.
        Assert.Null(c.cameras);
        Assert.Equal(new[] { "1" }, c.notifications.Select(x => x.id));
        Assert.Single(c.burglaralarm.area[0].sector[0].sensors);
        Assert.Equal(new[] { "1" }, c.zones.Select(x => x.id));
        Assert.Equal(new[] { "1" }, c.zones[0].rooms.Select(x => x.id));
        Assert.Equal(versiontags.Item1, c.version);

        // The result is written out and validated against the schema; the file is deleted only if
        // the assertion passes.
        var file = Path.GetTempFileName();
        using (var w = File.CreateText(file))
            new XmlSerializer(typeof(knxinstallation)).Serialize(w, c);
        Assert.Empty(KNXInstallationChecks.GetValidationErrors(KNXInstallationChecks.ValidateXML(file), out _));
        File.Delete(file);
    }

    [Fact]
    public void RecalcVersion_NewObjectTypesOrCamerasGive11()
    {
        var c = Load("installation.xml");
        var e = Element(c, "3");
        e.comobj = e.comobj.Concat(new[] { new comobj { name = comobjtype.HVACHeatValveState, isfeedback = true, groupaddress = new ushort[] { 2058 }, size = 1 } }).ToArray();
        KNXInstallationChecks.RecalcVersion(c);
        // One object of a newer type is enough to raise the version to Item11.
        Assert.Equal(versiontags.Item11, c.version);

        c = Load("installation.xml");
        c.cameras[0].exclude = false;
        KNXInstallationChecks.RecalcVersion(c);
        Assert.Equal(versiontags.Item11, c.version);
    }

    [Fact]
    public void ExtractDifferences_FindsEachKindOfChange()
    {
        var diffs = ProjectComparer.ExtractDifferences(Load("installation.xml"), Load("reimport.xml"));
        // Each difference becomes reason and element id; differences of whole sections have no
        // element, so their id is empty. Both lists are sorted, so the order of the differences
        // doesn't matter.
        var got = diffs.Select(d => d.reason + ":" + (d.oldElement ?? d.newElement)?.id).OrderBy(x => x).ToList();
        var expected = new[]
        {
            "Added:6", "BurglarAlarmChanged:", "ComObjsChanged:2", "Deleted:5", "ElementNameChanged:1",
            "ElementRoomChanged:3", "EnergyMetersChanged:", "NotificationsChanged:", "RoomNameChanged:",
            "RoomZoneChanged:", "TypeChanged:3", "ZoneNameChanged:"
        };
        Assert.Equal(expected.OrderBy(x => x), got);
        var co = diffs.Single(d => d.reason == Reason.ComObjsChanged);
        Assert.True(co.groupAddressesChanged);
        Assert.True(co.settingsChanged);

        // An element without objects on both sides has no object changes.
        var before = Load("installation.xml");
        var after = Load("installation.xml");
        // One assignment clears the objects of the same element on both sides.
        before.zones[0].rooms[0].elements[0].comobj = after.zones[0].rooms[0].elements[0].comobj = null;
        Assert.DoesNotContain(ProjectComparer.ExtractDifferences(before, after), d => d.reason == Reason.ComObjsChanged);

        // An open configuration without a burglar alarm, a new one with it.
        before.burglaralarm = null;
        Assert.Contains(ProjectComparer.ExtractDifferences(before, after), d => d.reason == Reason.BurglarAlarmChanged);
    }

    [Fact]
    public void ApplyChanges_MergesEachReasonIntoTheOpenConfiguration()
    {
        var orig = Load("installation.xml");
        var neu = Load("reimport.xml");
        var diffs = ProjectComparer.ExtractDifferences(orig, neu);
        // ApplyChanges is non-public and static; it changes orig in place from neu and the
        // differences.
        typeof(ProjectComparer).GetMethod("ApplyChanges", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { orig, neu, diffs });

        // Whole sections are taken over by reference, not copied.
        Assert.Same(neu.burglaralarm, orig.burglaralarm);
        Assert.Same(neu.notifications, orig.notifications);
        Assert.Same(neu.energy, orig.energy);
        Assert.Equal("Ceiling lamp", Element(orig, "1").name);
        Assert.Equal(2, Element(orig, "2").comobj.Length);
        Assert.Equal(elementtype.HVACMaster, Element(orig, "3").type);
        // Element 5 was deleted in the reimport, so the lookup finds nothing.
        Assert.Null(Element(orig, "5"));
        Assert.Equal("Ground floor (new)", orig.zones.Single(z => z.id == "1").name);
        var rooms = orig.zones.SelectMany(z => z.rooms, (z, r) => new { zone = z.id, room = r.id, r.name, elements = r.elements.Select(e => e.id).ToArray() }).ToList();
        Assert.Equal("Kitchen (new)", rooms.Single(r => r.room == "1").name);
        Assert.Equal(new[] { "1", "2" }, rooms.Single(r => r.room == "1").elements);
        // Pantry moved to the garden zone and took the thermostat; the sprinkler joined the lawn.
        Assert.Equal("2", rooms.Single(r => r.room == "2").zone);
        Assert.Equal(new[] { "3", "4" }, rooms.Single(r => r.room == "2").elements);
        Assert.Contains("6", rooms.Single(r => r.room == "3").elements);
    }

    [Fact]
    public void Comparers_IgnoreDisplayNamesButNotAddresses()
    {
        var a = Load("installation.xml");
        var b = Load("installation.xml");
        b.energy[0].name = "Other";
        b.scenes[0].name = "Other";
        b.burglaralarm.name = "Other";
        // Only display names changed, which these comparers ignore.
        Assert.True(EnergyMetersUtils.SequenceEqual(a.energy, b.energy));
        Assert.True(ScenesUtils.SequenceEqual(a.scenes, b.scenes));
        Assert.True(BurglarAlarmUtils.Equals(a.burglaralarm, b.burglaralarm));

        // A changed group address is a real difference.
        b.notifications[0].comobj[0].groupaddress[0] = 2099;
        Assert.False(NotificationsUtils.SequenceEqual(a.notifications, b.notifications));
    }
}
