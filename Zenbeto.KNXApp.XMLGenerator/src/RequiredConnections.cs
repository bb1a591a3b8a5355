using System;
using System.Collections.Generic;
using Zenbeto.KNXApp.Configuration;

namespace Zenbeto.KNXApp.XMLGenerator
{
    /// <summary>
    /// The communication objects (name, is feedback) an element of each type needs to work. An
    /// element is complete when it holds every primary object; when it doesn't, the objects of the
    /// alternative set are the ones it must hold instead (a setpoint driven by increments instead
    /// of values, a thermostat driven by presets instead of modes).
    /// </summary>
    public class RequiredConnections
    {
        public static readonly RequiredConnections Instance = new RequiredConnections();

        private static Tuple<comobjtype, bool> Command(comobjtype t) => new Tuple<comobjtype, bool>(t, false);

        private readonly Dictionary<elementtype, Tuple<comobjtype, bool>[]> primary = new Dictionary<elementtype, Tuple<comobjtype, bool>[]>
        {
            { elementtype.Light, new[] { Command(comobjtype.OnOff) } },
            { elementtype.Relay, new[] { Command(comobjtype.OnOff) } },
            { elementtype.Dimmer, new[] { Command(comobjtype.OnOff) } },
            { elementtype.RGBDimmer, new[] { Command(comobjtype.RGBValue) } },
            { elementtype.RollingShutter, new[] { Command(comobjtype.UpDown), Command(comobjtype.StopMove) } },
            { elementtype.VenetianBlind, new[] { Command(comobjtype.UpDown), Command(comobjtype.StopMove) } },
            { elementtype.HVACMaster, new[] { Command(comobjtype.HVACMode) } },
            { elementtype.HVACSetPointMaster, new[] { Command(comobjtype.SetPoint) } },
        };

        private readonly Dictionary<elementtype, Tuple<comobjtype, bool>[]> alternative = new Dictionary<elementtype, Tuple<comobjtype, bool>[]>
        {
            { elementtype.HVACMaster, new[] { Command(comobjtype.HVACPreset) } },
            { elementtype.HVACSetPointMaster, new[] { Command(comobjtype.SetPointIncDec) } },
        };

        public IEnumerable<Tuple<comobjtype, bool>> GetPrimaryObjects(elementtype type)
        {
            return primary.TryGetValue(type, out var objs) ? objs : new Tuple<comobjtype, bool>[0];
        }

        /// <summary>
        /// A type with no other way to work has its primary objects as the alternative.
        /// </summary>
        public IEnumerable<Tuple<comobjtype, bool>> GetAlternativeObjects(elementtype type)
        {
            return alternative.TryGetValue(type, out var objs) ? objs : GetPrimaryObjects(type);
        }
    }
}
