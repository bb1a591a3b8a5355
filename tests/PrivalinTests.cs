using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Xunit;
using Zenbeto.KNXApp.Configuration;
using Zenbeto.KNXApp.XMLGenerator;

// ETS project import through the compiled stylesheet PRIVALIN. The archives in
// data/privalin hold one device of application M-0019_A-E310 with a dimmer, relay, shutter,
// HVAC master and alarm sensor block, an electric meter, water and gas counters, a scene, a
// notification and the burglar alarm; protected.knxproj has its project in P-0001.zip
// (password "secret").
public class PrivalinTests
{
    static string Data(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "privalin", name);

    static knxinstallation Read(string file)
    {
        using (var reader = XmlReader.Create(file))
            return (knxinstallation)new XmlSerializer(typeof(knxinstallation)).Deserialize(reader);
    }

    [Fact]
    public void ImportGivesAValidConfigurationWithTheProjectsZonesRoomsAndObjects()
    {
        string result = PRIVALIN.Import(Data("project.knxproj"), () => throw new InvalidOperationException("no password asked for a plain project"));

        // The schema shipped next to the program (ValidateXML looks next to the test host instead).
        var document = new XmlDocument();
        document.Load(result);
        document.Schemas.Add(null, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XSD", "KNXApp_v10.xsd"));
        document.Validate((sender, e) => Assert.Fail(e.Message));
        var conf = Read(result);
        Assert.Equal("Test House", conf.name);
        Assert.Equal("224.0.23.12", conf.options.knxipserver[0].host.Value);
        Assert.Equal(new ushort[] { 2049 }, conf.options.senddatetime.comobj[0].groupaddress);

        var ground = conf.zones.Single(z => z.id == "1");
        Assert.Equal(new[] { "1", "2" }, ground.rooms.Select(r => r.id));
        Assert.Equal("Bedroom\n", conf.zones.Single(z => z.id == "2").rooms.Single().name);
        var kitchen = ground.rooms[0];
        Assert.Equal(new[] { elementtype.Dimmer, elementtype.Relay }, kitchen.elements.Select(e => e.type).ToArray());
        var dimmer = kitchen.elements[0];
        Assert.Equal("Block 1\n", dimmer.name);
        // Block 1 starts at object 161; the project sends object 161 to group address 2076.
        Assert.Equal(comobjtype.OnOff, dimmer.comobj[0].name);
        Assert.Equal(new ushort[] { 2076 }, dimmer.comobj[0].groupaddress);
        Assert.Equal(new[] { elementtype.RollingShutter, elementtype.GenericInput }, ground.rooms[1].elements.Select(e => e.type).ToArray());
        // The shutter's UpDown has both a factor attribute and a meta child.
        var upDown = ground.rooms[1].elements[0].comobj[0];
        Assert.Equal("duration", upDown.factor);
        Assert.Equal(metadata.@default, upDown.meta.Single().name);
        Assert.Equal(elementtype.HVACMaster, conf.zones.Single(z => z.id == "2").rooms[0].elements.Single().type);

        // The alarm sensor (block 5, installation sector 5) lands in area 2, sector 2.
        var sector = conf.burglaralarm.area.Single(a => a.id == "2").sector.Single(s => s.id == "2");
        Assert.Equal("2", sector.sensors.Single().associatedroomid);
        Assert.Equal(4, conf.burglaralarm.general.Length);
        Assert.Equal("Door open", conf.notifications.Single().displaytext);
        Assert.Equal("Evening\n", conf.scenes.Single().name);
        // The scene's object is "1 Byte" (singular) in the project: 8 bits.
        Assert.Equal(8, conf.scenes.Single().comobj.Single().size);
        Assert.Equal(new[] { "1", "257", "513" }, conf.energy.Select(c => c.id));
        // Every object of the meter (16 from object 59) and of the water and gas counters has its own group address.
        var addresses = conf.energy.SelectMany(c => c.comobj).Select(c => c.groupaddress.Single()).ToList();
        Assert.Equal(addresses.Count, addresses.Distinct().Count());
        Assert.Equal(new[] { countertype.Monophase, countertype.Water, countertype.Gas }, conf.energy.Select(c => c.type).ToArray());
        Assert.Equal("5", XslExchanger.SharedData.Get("processed-elements"));
    }

    [Fact]
    public void ProtectedProjectAsksAgainAfterAWrongPasswordAndStopsWhenCancelled()
    {
        int asked = 0;
        string result = PRIVALIN.Import(Data("protected.knxproj"), () => ++asked == 1 ? "wrong" : "secret");
        Assert.Equal(2, asked);
        Assert.Equal("Test House", Read(result).name);

        Assert.Null(PRIVALIN.Import(Data("protected.knxproj"), () => null));
    }
}
