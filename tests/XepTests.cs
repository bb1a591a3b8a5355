using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Xunit;
using Zenbeto.KNXApp.Configuration;

public class XepTests
{
    static string OutDir => System.AppDomain.CurrentDomain.BaseDirectory;

    static knxinstallation ImportValid(string project, out List<string> errors)
    {
        string file = Zenbeto.KNXApp.XMLGenerator.XEP.Import(Path.Combine(OutDir, "data", "xep", project));
        var settings = new XmlReaderSettings { ValidationType = ValidationType.Schema };
        settings.Schemas.Add(null, Path.Combine(OutDir, "XSD", "KNXApp_v10.xsd"));
        var found = new List<string>();
        settings.ValidationEventHandler += (s, e) => found.Add(e.Message);
        using (var reader = XmlReader.Create(file, settings))
            while (reader.Read()) { }
        errors = found;
        using (var stream = File.OpenRead(file))
            return (knxinstallation)new XmlSerializer(typeof(knxinstallation)).Deserialize(stream);
    }

    [Fact]
    public void Import_GivesAValidConfigurationWithTheProjectsFunctions()
    {
        knxinstallation inst = ImportValid("demo.xep", out var errors);

        Assert.Empty(errors);
        Assert.Equal("Demo house", inst.name);
        var zone = Assert.Single(inst.zones);
        Assert.Equal("Ground floor", zone.name);
        Assert.Equal(new[] { "Living room", "Kitchen" }, zone.rooms.Select(r => r.name));
        // Only the device whose AppId is the appid parameter's default (58128) is read: the other
        // device's light on channel 2 adds nothing.
        var elements = zone.rooms.SelectMany(r => r.elements).ToArray();
        Assert.Equal(new[] { elementtype.Light, elementtype.Dimmer, elementtype.RollingShutter, elementtype.HVACMaster }, elements.Select(e => e.type).ToArray());
        Assert.Equal(new[] { "1", "2", "3", "4" }, elements.Select(e => e.id));
        // Names are the channel's two hex text lines; a zero code ends a line.
        Assert.Equal("Ceiling\nlight", elements[0].name);

        // Objects without a group address in the project are left out.
        var light = elements[0].comobj;
        Assert.Equal(new[] { comobjtype.OnOff, comobjtype.OnOff }, light.Select(c => c.name).ToArray());
        Assert.Equal(new ushort[] { 2049 }, light[0].groupaddress);
        Assert.False(light[0].isfeedback);
        Assert.True(light[1].isfeedback);
        Assert.Equal(comobjtype.OnOff, light[1].associatedcommand);

        // Mode parameter 1 makes on/off the dimmer's default object.
        var dimmer = elements[1].comobj;
        Assert.Equal(new[] { comobjtype.OnOff, comobjtype.DimValue, comobjtype.DimValue }, dimmer.Select(c => c.name).ToArray());
        Assert.Equal(metadata.@default, Assert.Single(dimmer[0].meta).name);
        Assert.Equal(datatype.normalized100, dimmer[1].type);
        Assert.True(dimmer[2].isfeedback);

        Assert.Equal(new[] { comobjtype.UpDown, comobjtype.StopMove }, elements[2].comobj.Select(c => c.name).ToArray());
        Assert.Equal(new ushort[] { 2305 }, elements[2].comobj[0].groupaddress);

        // The thermostat's auto mode parameter (4, set to 1) enables the preset's automatic mode; the
        // temperature unit is the channel's own.
        var thermostat = elements[3].comobj;
        Assert.Equal("true", thermostat.Single(c => c.name == comobjtype.HVACPreset).meta.Single(m => m.name == metadata.hvacenableauto).value);
        Assert.Equal("°C", thermostat.Single(c => c.name == comobjtype.Temperature).unit);

        // Channel 72 names only its water counter (texts 2 and 3), so only that one is written.
        Assert.Equal(new[] { "70", "71", "328" }, inst.energy.Select(c => c.id).ToArray());
        Assert.Equal("Water\nmain", inst.energy[2].name);
        var counter = inst.energy[0];
        Assert.Equal(countertype.Monophase, counter.type);
        Assert.Equal("70", counter.id);
        Assert.Equal(new[] { comobjtype.ConsumedEnergy, comobjtype.AbsolutePower }, counter.comobj.Select(c => c.name).ToArray());
        Assert.Equal("kWh", counter.comobj[0].unit);
        Assert.Equal("W", counter.comobj[1].unit);
        // Each phase of a three-phase meter reads its own consumed-energy object.
        var phases = inst.energy[1].comobj.Where(c => c.name == comobjtype.ConsumedEnergy).ToArray();
        Assert.Equal(new[] { "1", "2" }, phases.Select(c => c.meta.Single(m => m.name == metadata.phasenum).value).ToArray());
        Assert.Equal(new ushort[] { 2833 }, phases[0].groupaddress);
        Assert.Equal(new ushort[] { 2834 }, phases[1].groupaddress);

        // Alarm enable channel 46: its parameter 0 set to 1 marks writing 0 as enabled.
        Assert.Equal(new[] { comobjtype.EnableAlarm, comobjtype.EnableAlarm }, inst.burglaralarm.general.Select(c => c.name).ToArray());
        Assert.Equal("true", inst.burglaralarm.general[0].meta.Single(m => m.name == metadata.write0enabled).value);
        var area = Assert.Single(inst.burglaralarm.area);
        Assert.Equal("House", area.name);
        // Sector 1 is channel 47; its parameter 1 places the sensor in room 2.
        var sector = Assert.Single(area.sector);
        Assert.Equal(comobjtype.Alarm, Assert.Single(sector.comobj).name);
        var sensor = Assert.Single(sector.sensors);
        Assert.Equal("2", sensor.associatedroomid);
        Assert.Equal(new ushort[] { 3332 }, Assert.Single(sensor.comobj).groupaddress);

        // Notification 1 is channel 59, edge code 0 (rising); scene 1 is channel 38, index from
        // its parameter 2.
        var notification = Assert.Single(inst.notifications);
        Assert.Equal("Door open", notification.displaytext);
        Assert.Equal(notificationedge.Item01, notification.edge);
        var scene = Assert.Single(inst.scenes);
        Assert.Equal(5, scene.index);
        Assert.Equal(new ushort[] { 3073 }, Assert.Single(scene.comobj).groupaddress);
    }
}

/// <summary>
/// The XEP import as the main window joins it (needs DISPLAY).
/// </summary>
[Collection("WinForms")]
public class XepMainWindowTests
{
    [Fact]
    public void ImportXEPProjectOpensAConfigurationThatPassesTheProgramsChecks()
    {
        // Puts the schema next to the test host, where the program looks for it.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MainWindowTests).TypeHandle);
        using (var main = new Zenbeto.KNXApp.XMLGenerator.frmMain())
        {
            main.Show();
            main.ImportXEPProject(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "data", "xep", "demo.xep"));

            Assert.True(main.Modified);
            Assert.Equal("Demo house", main.Configuration.name);
            Assert.Equal(4, main.Configuration.zones.Single().rooms.Sum(r => r.elements.Length));
            Assert.Empty(main.ValidateConfiguration());

            // Export shows the port forwarding summary in check mode: closed as it opens.
            var export = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".xml");
            using (var closer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                closer.Tick += (s, e) => { foreach (var f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f != main).ToList()) f.Close(); };
                closer.Start();
                Assert.True(main.ExportConfiguration(export));
            }
            Assert.True(File.Exists(export));
            File.Delete(export);
            main.Close();
        }
    }
}
