/*
 * Runs an action once after a delay, with the timer's Elapsed event marshalled through the given
 * synchronizing object.
 */
using System;
using System.ComponentModel;
using System.Timers;

namespace Zenbeto.KNXApp.XMLGenerator.Utilities
{
    public static class FormExtensions
    {
        public static void DelayedInvoke(this ISynchronizeInvoke frm, int delayMs, Action act)
        {
            var tmr = new Timer(delayMs) { SynchronizingObject = frm, AutoReset = false, Enabled = true };
            tmr.Elapsed += (ss, ee) => act();
        }
    }
}
