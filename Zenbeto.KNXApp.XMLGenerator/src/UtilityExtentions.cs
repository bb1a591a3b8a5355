/*
 * Extension helpers for a KNX installation configuration: finding elements and the room and zone
 * that hold them, getting or adding zones, rooms, elements and camera streams by id or name, and
 * equality tests for configuration objects. Every add and remove helper goes through its matching
 * getter, which finds items by id. Arrays are replaced by newly built arrays rather than edited in
 * place, so references to an old array do not see later changes. The equality helpers build one
 * member-wise comparer per class through MemberWiseEqual, with a property filter that returns
 * false for certain member names, and compare sequences through Enumerable2.SequenceEqual.
 */
using Zenbeto.KNXApp.Configuration;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Zenbeto.KNXApp.XMLGenerator
{
    public static class KNXInstallationExtentions
    {
        public static bool IsExternalProfileVPN(this knxinstallation conf)
        {
            // A configuration without an external profile, or without its host, has no VPN.
            return conf.options.knxipserver.Where(x => x.name == serverconnectionProfileName.external).FirstOrDefault()?.host?.vpn == true;
        }
        /// <summary>
        /// Zone and room pair returned by GetElementRoomZone; Empty is the default value with both
        /// fields null, which is also what a failed lookup returns.
        /// </summary>
        public struct RoomZone
        {
            public knxinstallationZone Zone;
            public knxinstallationZoneRoom Room;
            public static readonly RoomZone Empty = new RoomZone();
        }
        /// <summary>
        /// Pairs every zone with each of its rooms, flattens these to their elements and keeps the
        /// first element equal to the given one by ==, returning its room and zone; FirstOrDefault
        /// on the struct gives both fields null when no room holds the element.
        /// </summary>
        public static RoomZone GetElementRoomZone(this knxinstallation conf, knxinstallationZoneRoomElement element)
        {
            return (from z in conf.zones from r in z.rooms select new { z, r })
                    .SelectMany(a => a.r.elements, (a, e) => new { a, e })
                    .Where(a => a.e == element)
                    .Select(a => new RoomZone { Room = a.a.r, Zone = a.a.z })
                    .FirstOrDefault();
        }
        /// <summary>
        /// Returns the first zone whose rooms include the given room by ==, or null if none does.
        /// </summary>
        public static knxinstallationZone GetRoomZone(this knxinstallation conf, knxinstallationZoneRoom room)
        {
            return (from z in conf.zones from r in z.rooms select new { z, r })
                    .Where(a => a.r == room)
                    .Select(a => a.z)
                    .FirstOrDefault();
        }
        /// <summary>
        /// Lazily yields elements zone by zone, then room by room, in array order; nothing is read
        /// until the caller enumerates.
        /// </summary>
        public static IEnumerable<knxinstallationZoneRoomElement> GetAllElements(this knxinstallation conf)
        {
            foreach (knxinstallationZone z in conf.zones)
                foreach (knxinstallationZoneRoom r in z.rooms)
                    foreach (knxinstallationZoneRoomElement e in r.elements)
                        yield return e;
        }
        /// <summary>
        /// Finds the first element anywhere in the installation whose id equals elementId, or null;
        /// if an id repeats in different rooms, only the first in GetAllElements order is returned.
        /// </summary>
        public static knxinstallationZoneRoomElement GetElement(this knxinstallation conf, string elementId)
        {
            return conf.GetAllElements().Where(x => x.id == elementId).FirstOrDefault();
        }
        #region Gestione di zone, stanze ed elementi 

        /// <summary>
        /// Matches by id, not by instance: if a zone with newZone's id exists, that stored zone is
        /// returned and newZone is ignored even with appending on, so AddZone never adds a second
        /// zone with the same id. Otherwise, with appending on, newZone itself goes at the end of a
        /// new array assigned to conf.zones; with appending off the result is null.
        /// </summary>
        public static knxinstallationZone GetZone(this knxinstallation conf, knxinstallationZone newZone, bool appendIfNotExisting = false)
        {
            var ret = conf.zones.Where(x => x.id == newZone.id).FirstOrDefault();
            if (ret == null && appendIfNotExisting)
            {
                var l = new List<knxinstallationZone>(conf.zones);
                l.Add(newZone);
                conf.zones = l.ToArray();
                ret = newZone;
            }
            return ret;
        }
        public static void AddZone(this knxinstallation conf, knxinstallationZone newZone)
        {
            conf.GetZone(newZone, true);
        }
        /// <summary>
        /// Removes the stored zone with zoneToRemove's id, which may be a different instance from
        /// the argument; nothing happens when no id matches.
        /// </summary>
        public static void RemoveZone(this knxinstallation conf, knxinstallationZone zoneToRemove)
        {
            var existing = conf.GetZone(zoneToRemove, false);
            if (existing != null)
            {
                var l = new List<knxinstallationZone>(conf.zones);
                l.Remove(existing);
                conf.zones = l.ToArray();
            }
        }

        /// <summary>
        /// Same id-based find-or-append rules as GetZone, applied to the rooms of one zone.
        /// </summary>
        public static knxinstallationZoneRoom GetRoom(this knxinstallationZone z, knxinstallationZoneRoom newRoom, bool appendIfNotExisting = false)
        {
            var ret = z.rooms.Where(x => x.id == newRoom.id).FirstOrDefault();
            if (ret == null && appendIfNotExisting)
            {
                var l = new List<knxinstallationZoneRoom>(z.rooms);
                l.Add(newRoom);
                z.rooms = l.ToArray();
                ret = newRoom;
            }
            return ret;
        }
        public static void AddRoom(this knxinstallationZone z, knxinstallationZoneRoom newRoom)
        {
            z.GetRoom(newRoom, true);
        }
        /// <summary>
        /// Removes the room stored under roomToRemove's id, if there is one, by building a new
        /// rooms array.
        /// </summary>
        public static void RemoveRoom(this knxinstallationZone z, knxinstallationZoneRoom roomToRemove)
        {
            var existing = z.GetRoom(roomToRemove, false);
            if (existing != null)
            {
                var l = new List<knxinstallationZoneRoom>(z.rooms);
                l.Remove(existing);
                z.rooms = l.ToArray();
            }
        }

        /// <summary>
        /// Same id-based find-or-append rules as GetZone, applied to the elements of one room; ids
        /// are checked only within this room.
        /// </summary>
        public static knxinstallationZoneRoomElement GetElement(this knxinstallationZoneRoom r, knxinstallationZoneRoomElement newElem, bool appendIfNotExisting = false)
        {
            var ret = r.elements.Where(x => x.id == newElem.id).FirstOrDefault();
            if (ret == null && appendIfNotExisting)
            {
                var l = new List<knxinstallationZoneRoomElement>(r.elements);
                l.Add(newElem);
                r.elements = l.ToArray();
                ret = newElem;
            }
            return ret;
        }
        public static void AddElement(this knxinstallationZoneRoom r, knxinstallationZoneRoomElement newElem)
        {
            r.GetElement(newElem, true);
        }
        public static void RemoveElement(this knxinstallationZoneRoom r, knxinstallationZoneRoomElement elemToRemove)
        {
            // Removes the element stored under elemToRemove's id, if there is one, by building a
            // new elements array.
            var existing = r.GetElement(elemToRemove, false);
            if (existing != null)
            {
                var l = new List<knxinstallationZoneRoomElement>(r.elements);
                l.Remove(existing);
                r.elements = l.ToArray();
            }
        }
        #endregion
        /// <summary>
        /// With appending off (the default, as for the other getters), a missing stream array or
        /// stream gives null and the camera is not modified.
        /// </summary>
        public static knxinstallationCameraStream GetStream(this knxinstallationCamera camera, camerastreamnames streamName, bool appendIfNotExisting = false)
        {
            // With appending on, a missing array is first replaced by an empty one so the lookup
            // and Concat below can run; for example, a camera with no streams ends up with a
            // one-item array holding the new stream.
            if (camera.stream == null)
            {
                if (!appendIfNotExisting)
                    return null;
                camera.stream = new knxinstallationCameraStream[] { };
            }
            knxinstallationCameraStream ret = camera.stream.Where(x => x.name == streamName).FirstOrDefault();
            bool appendStream = ret == null;
            if (appendStream)
            {
                if (!appendIfNotExisting)
                    return null;
                ret = new knxinstallationCameraStream();
            }
            // For a found stream this sets the name it already has; for a new one it labels the
            // stream.
            ret.name = streamName;
            // A new stream goes at the end of a freshly built array, and existing streams keep
            // their order.
            if (appendStream)
                camera.stream = camera.stream.Concat(Enumerable.Repeat(ret, 1)).ToArray();
            return ret;
        }
    }

    public static class ComObjUtils
    {
        /// <summary>
        /// Tests in three stages: first the members compared by MembersEqualsButCollections, then
        /// the group addresses in order with default element equality, then the meta tags in order
        /// with MetaEquals.
        /// </summary>
        public static bool Equals(comobj a, comobj b)
        {
            if (!MembersEqualsButCollections(a, b))
                return false;
            return a.groupaddress.SequenceEqual(b.groupaddress) && Enumerable2.SequenceEqual(a.meta, b.meta, MetaEquals);
        }
        /// <summary>
        /// Like Equals but without the groupaddress check, so two objects that differ only in their
        /// group addresses compare equal.
        /// </summary>
        public static bool EqualsButGroupAddresses(comobj a, comobj b)
        {
            if (!MembersEqualsButCollections(a, b))
                return false;
            return Enumerable2.SequenceEqual(a.meta, b.meta, MetaEquals);
        }
        public static bool SequenceEqual(IEnumerable<comobj> a, IEnumerable<comobj> b) => Enumerable2.SequenceEqual<comobj>(a, b, ComObjUtils.Equals);
        /// <summary>
        /// Reports separately whether the objects match apart from addresses (the return value) and
        /// whether every pair's group addresses match (the out value). Null against non-null, or
        /// different counts, give false for both. The sequences are enumerated by Count and then
        /// twice through the lazy Zip, so each pair is compared again for each All call, and both
        /// sequences must yield the same items every time.
        /// </summary>
        public static bool SequenceEqual(IEnumerable<comobj> a, IEnumerable<comobj> b, out bool groupAddressesAreEqual)
        {
            if (a == null && b == null)
            {
                groupAddressesAreEqual = true;
                return true;
            }
            if (a?.Count() != b?.Count())
            {
                groupAddressesAreEqual = false;
                return false;
            }
            var comparison = a.Zip(b, (x, y) => new Tuple<bool, bool>(ComObjUtils.EqualsButGroupAddresses(x, y), x.groupaddress.SequenceEqual(y.groupaddress)));
            // All stops at the first false, so an early group-address mismatch ends this pass
            // without comparing the remaining pairs.
            groupAddressesAreEqual = comparison.All(x => x.Item2);
            return comparison.All(x => x.Item1);
        }
        /// <summary>
        /// Built once, when the class is first used; it is the only comparer in this file created
        /// with true as its first argument.
        /// </summary>
        private static readonly Func<comobj, comobj, bool> MembersEqualsButCollections = MemberWiseEqual.MakeAllPropertiesEqualsMethod<comobj>(true, propertyFilter: null);
        private static readonly Func<metatag, metatag, bool> MetaEquals = MemberWiseEqual.MakeAllPropertiesEqualsMethod<metatag>(false, propertyFilter: null);
    }

    public static class BurglarAlarmUtils
    {
        public static bool Equals(knxinstallationBurglaralarm a, knxinstallationBurglaralarm b)
            => comparer(a, b);

        /// <summary>
        /// The filter returns false for name only when that property is a string, and also for icon
        /// and exclude; because of &amp;&amp;, GetProperty runs only once n equals name.
        /// </summary>
        private static Func<knxinstallationBurglaralarm, knxinstallationBurglaralarm, bool> comparer = MemberWiseEqual.MakeAllPropertiesEqualsMethod<knxinstallationBurglaralarm>(false, propertyFilter:
            (t, n) => !(n == nameof(knxinstallationBurglaralarm.name) && t.GetProperty(n).PropertyType.Equals(typeof(string))) && !(n == nameof(knxinstallationBurglaralarm.icon)) && !(n == nameof(knxinstallationBurglaralarm.exclude)));

    }

    public static class NotificationsUtils
    {
        public static bool Equals(knxinstallationNotification a, knxinstallationNotification b)
            => comparer(a, b);
        public static bool SequenceEqual(IEnumerable<knxinstallationNotification> a, IEnumerable<knxinstallationNotification> b) => Enumerable2.SequenceEqual<knxinstallationNotification>(a, b, NotificationsUtils.Equals);

        /// <summary>
        /// The filter returns false for displaytext, displaytextatexit and exclude, and true for
        /// every other property name.
        /// </summary>
        private static Func<knxinstallationNotification, knxinstallationNotification, bool> comparer = MemberWiseEqual.MakeAllPropertiesEqualsMethod<knxinstallationNotification>(false, propertyFilter:
            (t, n) => n != nameof(knxinstallationNotification.displaytext) &&
            n != nameof(knxinstallationNotification.displaytextatexit) && 
            n != nameof(knxinstallationNotification.exclude));
    }

    public static class EnergyMetersUtils
    {
        public static bool Equals(knxinstallationCounter a, knxinstallationCounter b)
            => comparer(a, b);
        public static bool SequenceEqual(IEnumerable<knxinstallationCounter> a, IEnumerable<knxinstallationCounter> b) => Enumerable2.SequenceEqual<knxinstallationCounter>(a, b, EnergyMetersUtils.Equals);
        /// <summary>
        /// Same filter shape as in BurglarAlarmUtils: name when it is string-typed, icon and
        /// exclude give false.
        /// </summary>
        private static Func<knxinstallationCounter,knxinstallationCounter, bool> comparer = MemberWiseEqual.MakeAllPropertiesEqualsMethod<knxinstallationCounter>(false, propertyFilter:
            (t, n) => !(n == nameof(knxinstallationCounter.name) && t.GetProperty(n).PropertyType.Equals(typeof(string))) && !(n == nameof(knxinstallationCounter.icon)) && !(n == nameof(knxinstallationCounter.exclude)));
    }

    public static class ScenesUtils
    {
        public static bool Equals(knxinstallationScene a, knxinstallationScene b)
            => comparer(a, b);
        public static bool SequenceEqual(IEnumerable<knxinstallationScene> a, IEnumerable<knxinstallationScene> b) => Enumerable2.SequenceEqual<knxinstallationScene>(a, b, ScenesUtils.Equals);
        /// <summary>
        /// nameof yields only the names name, icon and exclude, so the filter tests these names
        /// against the scene's own property names, and GetProperty looks up name on
        /// knxinstallationScene.
        /// </summary>
        private static Func<knxinstallationScene,knxinstallationScene, bool> comparer = MemberWiseEqual.MakeAllPropertiesEqualsMethod<knxinstallationScene>(false, propertyFilter:
            (t, n) => !(n == nameof(knxinstallationCounter.name) && t.GetProperty(n).PropertyType.Equals(typeof(string))) && !(n == nameof(knxinstallationCounter.icon)) && !(n == nameof(knxinstallationCounter.exclude)));
    }
}
