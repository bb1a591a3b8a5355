/*
 * Compares an existing KNX installation configuration with a newly generated one and merges the
 * differences the user picks into the existing one. ExtractDifferences walks burglar alarm,
 * notifications, scenes, energy meters, elements, rooms and zones and records each change as a
 * Difference holding its reason and the old and new element and room/zone. Compare shows them in
 * frmProjectComparer and, when the dialog returns OK, passes its Deltas to ApplyChanges, which
 * edits confOrig in place and then clears out empty zones and rooms. Compare returns confOrig in
 * every case.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Zenbeto.KNXApp.XMLGenerator.Utilities;
using System.Windows.Forms;
using Zenbeto.KNXApp.Configuration;
using Zenbeto.KNXApp.XMLGenerator.Properties;

namespace Zenbeto.KNXApp.XMLGenerator 
{
    public static class ProjectComparer
    {
        /// <summary>
        /// One detected change; which fields are filled depends on reason: section-level reasons
        /// set only reason, room and zone reasons leave both elements null, and Added or Deleted
        /// leave the missing side null with RoomZone.Empty.
        /// </summary>
        public class Difference
        {
            public enum Reason
            {
                /// <summary>
                /// Unchanged is never produced by ExtractDifferences.
                /// </summary>
                ElementNameChanged, TypeChanged, ComObjsChanged, Added, Deleted, ElementRoomChanged, RoomZoneChanged, RoomNameChanged, ZoneNameChanged, BurglarAlarmChanged,
                NotificationsChanged, EnergyMetersChanged, ScenesChanged, Unchanged
            }

            /// <summary>
            /// Element as found in confOrig; null for Added and for room, zone and section-level
            /// reasons.
            /// </summary>
            public knxinstallationZoneRoomElement oldElement;
            public KNXInstallationExtentions.RoomZone oldRoomZone;
            /// <summary>
            /// Element as found in confNew; null for Deleted.
            /// </summary>
            public knxinstallationZoneRoomElement newElement;
            public KNXInstallationExtentions.RoomZone newRoomZone;
            public Reason reason;
            /// <summary>
            /// Set only for ComObjsChanged, telling ToString which of the two parts differed.
            /// </summary>
            public bool groupAddressesChanged = false;
            public bool settingsChanged = false;

            public Difference(Reason r)
            {
                reason = r;
            }

            public Difference(knxinstallationZoneRoomElement oldEl, knxinstallationZoneRoomElement newEl, KNXInstallationExtentions.RoomZone oldRZ, KNXInstallationExtentions.RoomZone newRZ)
            {
                oldElement = oldEl; newElement = newEl; oldRoomZone = oldRZ; newRoomZone = newRZ;
            }

            /// <summary>
            /// Requires oldElement or newElement to be non-null, which holds for element reasons
            /// only. Example: element 12 renamed Light to Lamp gives "{Block} 12. Light -&gt;
            /// Lamp", with {Block} being the resource text.
            /// </summary>
            public string Description
            {
                get
                {
                    var _el = oldElement ?? newElement;
                    var str = Resources.Block + " " + _el.id + ". " + _el.name;
                    if (newElement != null && oldElement != null && oldElement.name != newElement.name)
                        str += " -> " + newElement.name;
                    return str;
                }
            }

            /// <summary>
            /// Each case reads only the fields that ExtractDifferences fills for that reason.
            /// </summary>
            public override string ToString()
            {
                switch (reason)
                {
                    case Reason.RoomZoneChanged:
                        // Shows the room as it was in confOrig and the zone it belongs to in
                        // confNew.
                        return String.Format(Resources.RoomZoneChanged, oldRoomZone.Room.id, oldRoomZone.Room.name, newRoomZone.Zone.id, newRoomZone.Zone.name);
                    case Reason.ZoneNameChanged:
                        return (oldRoomZone.Zone.name + " -> " + newRoomZone.Zone.name);
                    case Reason.RoomNameChanged:
                        return (oldRoomZone.Room.name + " -> " + newRoomZone.Room.name);
                    case Reason.BurglarAlarmChanged:
                        return (Resources.BurglarAlarm);
                    case Reason.NotificationsChanged:
                        return (Resources.Notifications);
                    case Reason.EnergyMetersChanged:
                        return (Resources.Energy);
                    case Reason.ScenesChanged:
                        return (Resources.Scenes);
                    case Reason.TypeChanged:
                        return String.Format("{0}: {1} -> {2}", Resources.ElementTypeChanged, oldElement.type, newElement.type);
                    case Reason.ComObjsChanged:
                        var s = new List<String>();
                        if (groupAddressesChanged)
                            s.Add(Resources.ComObjChanged);
                        if (settingsChanged)
                            s.Add(Resources.SettingsChanged);
                        // ExtractDifferences creates ComObjsChanged only when at least one flag is
                        // true, so the joined text has one or two parts.
                        return String.Join( ", ", s);
                    case Reason.Added:
                        return Resources.ElementAdded;
                    case Reason.Deleted:
                        return Resources.ElementDeleted;
                    case Reason.ElementRoomChanged:
                        return String.Format("{0}: {1} -> {2}", Resources.ElementRoomChanged, oldRoomZone.Room.name, newRoomZone.Room.name);
                    case Reason.ElementNameChanged:
                        return Resources.NameChanged;
                }
                // Reached for Unchanged.
                return "[?]";
            }
        }


        public static knxinstallation Compare(knxinstallation confOrig, knxinstallation confNew)
        {
            // Created up front so its title can also caption the message box for the no-difference
            // case.
            var diagr = new frmProjectComparer();

            var diffs = ExtractDifferences(confOrig, confNew);

            if (diffs.Count == 0)
            {
                TaskDialogs.PrettyMessageBox(Resources.NoDifferenceFound, diagr.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return confOrig;
            }
            else
            {
                diagr.Populate(diffs);

                // Cancelling leaves confOrig untouched; on OK only the entries in diagr.Deltas are
                // applied.
                if (diagr.ShowDialog() == DialogResult.OK)
                {
                    ApplyChanges(confOrig, confNew, diagr.Deltas);
                }
                return confOrig;
            }
        }

        /// <summary>
        /// Returns a list of differences between generated and existing configurations
        /// </summary>
        public static List<Difference> ExtractDifferences(knxinstallation confOrig, knxinstallation confNew)
        {
            var diffs = new List<Difference>();

            // Working copy of the new elements; each one matched by id is removed below, so
            // whatever remains after the loop was added.
            var newElList = new List<knxinstallationZoneRoomElement>(confNew.GetAllElements());

            // Burglar alarm
            if (!BurglarAlarmUtils.Equals(confOrig.burglaralarm, confNew.burglaralarm))
            {
                diffs.Add(new Difference(Difference.Reason.BurglarAlarmChanged));
            }

            // Notifications
            if (!NotificationsUtils.SequenceEqual(confOrig.notifications, confNew.notifications))
            {
                diffs.Add(new Difference(Difference.Reason.NotificationsChanged));
            }

            // Scenes
            if (!ScenesUtils.SequenceEqual(confOrig.scenes, confNew.scenes))
            {
                diffs.Add(new Difference(Difference.Reason.ScenesChanged));
            }

            // Energy meters
            if (!EnergyMetersUtils.SequenceEqual(confOrig.energy, confNew.energy))
            {
                diffs.Add(new Difference(Difference.Reason.EnergyMetersChanged));
            }

            // Elements
            foreach (var oldEl in confOrig.GetAllElements())
            {
                var oldRoomZone = confOrig.GetElementRoomZone(oldEl);

                // Elements are matched by id only; with duplicate ids the first new element wins
                // and is then removed, so it can't match again.
                var newEl = newElList.Where(x => x.id == oldEl.id).FirstOrDefault();
                if (newEl != null)
                {
                    var newRoomZone = confNew.GetElementRoomZone(newEl);
                    // A type change replaces the com-object comparison, and the name check below
                    // skips it because ApplyChanges copies the name along with the type.
                    if (oldEl.type != newEl.type)
                    {
                        diffs.Add(new Difference(oldEl, newEl, oldRoomZone, newRoomZone) { reason = Difference.Reason.TypeChanged });
                    }
                    else
                    {
                        bool groupAddressesEqual;
                        // Returns whether settings match and reports through the out parameter
                        // whether group addresses match; either mismatch yields one ComObjsChanged
                        // entry carrying both flags.
                        bool settingsEqual = ComObjUtils.SequenceEqual(oldEl.comobj, newEl.comobj, out groupAddressesEqual);
                        if (!(settingsEqual && groupAddressesEqual))
                        {
                            diffs.Add(new Difference(oldEl, newEl, oldRoomZone, newRoomZone) { reason = Difference.Reason.ComObjsChanged, groupAddressesChanged = !groupAddressesEqual, settingsChanged = !settingsEqual});
                        }
                    }

                    // One element can produce several entries, for example ComObjsChanged,
                    // ElementNameChanged and ElementRoomChanged together, each applied separately.
                    if (oldEl.name != newEl.name && oldEl.type == newEl.type)
                    {
                        diffs.Add(new Difference(oldEl, newEl, oldRoomZone, newRoomZone) { reason = Difference.Reason.ElementNameChanged });
                    }
                    // Compared by room id, so a renamed room alone does not count as a move.
                    if (oldRoomZone.Room.id != newRoomZone.Room.id)
                    {
                        diffs.Add(new Difference(oldEl, newEl, oldRoomZone, newRoomZone) { reason = Difference.Reason.ElementRoomChanged });
                    }
                    newElList.Remove(newEl);
                }
                else
                {
                    // newEl is null here; the element keeps its confOrig room so ApplyChanges can
                    // remove it from there.
                    diffs.Add(new Difference(oldEl, newEl, oldRoomZone, KNXInstallationExtentions.RoomZone.Empty) { reason = Difference.Reason.Deleted });
                }

            }

            foreach (var newEl in newElList)
            {
                var newRoomZone = confNew.GetElementRoomZone(newEl);
                // Its target room and zone are taken from confNew.
                diffs.Add(new Difference(null, newEl, KNXInstallationExtentions.RoomZone.Empty, newRoomZone) { reason = Difference.Reason.Added });
            }

            // Rooms
            var allNewRooms = confNew.GetAllElements()
                                    .Select(x => confNew.GetElementRoomZone(x))
                                    .Where(x => x.Room != null).Distinct(new RoomComparer());
            // Only rooms that hold at least one element in confNew are examined here.
            foreach (var newR in allNewRooms)
            {
                // Finds the room with the same id anywhere in confOrig, paired with the zone that
                // holds it.
                var oldRZ = confOrig.zones.SelectMany(z => z.rooms, (z, r) => new { z, r })
                                                                    .Where(a => a.r.id == newR.Room.id)
                                                                    .Select(a => new KNXInstallationExtentions.RoomZone { Zone = a.z, Room = a.r })
                                                                    .FirstOrDefault();

                // Example: room 5 in zone 1 in confOrig and in zone 2 in confNew gives one
                // RoomZoneChanged entry.
                if (oldRZ.Zone != null && newR.Zone != null && oldRZ.Zone.id != newR.Zone.id)
                {
                    diffs.Add(new Difference(null, null, oldRZ, newR) { reason = Difference.Reason.RoomZoneChanged });
                }

                if (oldRZ.Room != null && newR.Room != null && oldRZ.Room.name != newR.Room.name)
                {
                    diffs.Add(new Difference(null, null, oldRZ, newR) { reason = Difference.Reason.RoomNameChanged });
                }
            }

            // Zones
            foreach (var newZ in confNew.zones)
            {
                // Zones are matched by id; a zone present only in confNew yields no entry here.
                var oldZ = confOrig.zones.Where(z => z.id == newZ.id).FirstOrDefault();
                if (oldZ != null && oldZ.name != newZ.name)
                {
                    diffs.Add(new Difference(null, null, new KNXInstallationExtentions.RoomZone { Zone = oldZ }, new KNXInstallationExtentions.RoomZone { Zone = newZ }) { reason = Difference.Reason.ZoneNameChanged });
                }
            }

            return diffs;
        }

        // ugly...
        class RoomComparer : EqualityComparer<KNXInstallationExtentions.RoomZone>
        {
            public override bool Equals(KNXInstallationExtentions.RoomZone x, KNXInstallationExtentions.RoomZone y)
            {
                // Reference comparison of the Room objects, which works because all candidates
                // come from the same confNew instance.
                return (x.Room == y.Room);
            }

            public override int GetHashCode(KNXInstallationExtentions.RoomZone obj)
            {
                // The hash covers the whole RoomZone, so Distinct only calls Equals on entries
                // whose hashes match.
                return EqualityComparer<KNXInstallationExtentions.RoomZone>.Default.GetHashCode(obj);
            }
        };

        /// <summary>
        /// Applies each chosen delta to confOrig in the order given; section-level reasons replace
        /// the whole confOrig section with confNew's, the others rename, move, add or remove
        /// objects of confOrig.
        /// </summary>
        static private void ApplyChanges(knxinstallation confOrig, knxinstallation confNew, IEnumerable<Difference> deltas)
        {
            foreach (var d in deltas)
            {
                // allarme notifiche scene
                if (d.reason == Difference.Reason.BurglarAlarmChanged)
                {
                    confOrig.burglaralarm = confNew.burglaralarm;
                    continue;
                }

                if (d.reason == Difference.Reason.NotificationsChanged)
                {
                    confOrig.notifications = confNew.notifications;
                    continue;
                }

                if (d.reason == Difference.Reason.ScenesChanged)
                {
                    confOrig.scenes = confNew.scenes;
                    continue;
                }

                if (d.reason == Difference.Reason.EnergyMetersChanged)
                {
                    confOrig.energy = confNew.energy;
                    continue;
                }

                if (d.reason == Difference.Reason.ElementRoomChanged)
                {
                    // Moves the confOrig element itself, so its other properties keep their
                    // confOrig values unless another delta for it changes them.
                    d.oldRoomZone.Room.RemoveElement(d.oldElement);
                    var zOrig = confOrig.GetZone(d.newRoomZone.Zone, true);
                    var rOrig = zOrig.GetRoom(d.newRoomZone.Room, true);
                    rOrig.AddElement(d.oldElement);
                    continue;
                }

                if (d.reason == Difference.Reason.RoomZoneChanged)
                {
                    // Works on the confOrig room object, detaching it from its old zone before
                    // attaching it to the target zone.
                    d.oldRoomZone.Zone.RemoveRoom(d.oldRoomZone.Room);
                    // The room goes to confOrig's zone with the new zone's id, created from the
                    // confNew zone when confOrig has none.
                    confOrig.GetZone(d.newRoomZone.Zone, true).AddRoom(d.oldRoomZone.Room);

                    continue;
                }

                if (d.reason == Difference.Reason.ZoneNameChanged)
                {
                    // oldRoomZone holds confOrig's zone, so the rename lands in confOrig.
                    d.oldRoomZone.Zone.name = d.newRoomZone.Zone.name;
                    continue;
                }

                if (d.reason == Difference.Reason.RoomNameChanged)
                {
                    d.oldRoomZone.Room.name = d.newRoomZone.Room.name;
                    continue;
                }

                if (d.reason == Difference.Reason.ElementNameChanged)
                {
                    d.oldElement.name = d.newElement.name;
                    continue;
                }

                // Added and Deleted are told apart by which element is null; the other reasons
                // with both elements null have already continued above, so only Added gets here
                // with a null oldElement.
                if (d.oldElement == null) // new element, add!
                {
                    var zOrig = confOrig.GetZone(d.newRoomZone.Zone, true);
                    var rOrig = zOrig.GetRoom(d.newRoomZone.Room, true);
                    rOrig.AddElement(d.newElement);
                    continue;
                }

                if (d.newElement == null) // element to delete
                {
                    // Removed from the confOrig room it was found in.
                    d.oldRoomZone.Room.RemoveElement(d.oldElement);
                    continue;
                }

                // TypeChanged also takes the new name and icon; then, as for ComObjsChanged, com
                // objects and type are replaced with confNew's while the element object stays.
                if (d.reason == Difference.Reason.TypeChanged)
                {
                    d.oldElement.name = d.newElement.name;
                    d.oldElement.icon = d.newElement.icon;
                }

                d.oldElement.comobj = d.newElement.comobj;
                d.oldElement.type = d.newElement.type;
            }

            // Runs once after all deltas, since moves and deletions above may have emptied zones
            // and rooms.
            confOrig.RemoveEmptyZonesRooms();
        }
    }
}
