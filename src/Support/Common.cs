/*
 * Holds shared static state and small option types: an Initializer with empty members, static
 * string-to-int dictionaries in two holder classes, enums for dialog choices, file and icon kinds,
 * and a struct of boolean availability flags. Callers use the static fields directly.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using PrinoVex.Gadgets;
using log4net.Util.TypeConverters;

namespace Support
{
    internal class Initializer
    {
        /// <summary>
        /// NoInlining keeps each call to this empty method as a real call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Warmup()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Initializer()
        {
        }

        private static bool initialized = false;
    }
}
/// <summary>
/// The dictionaries have no initializer, so each stays null until something assigns it.
/// </summary>
internal class StringCounters
    {
        internal static Dictionary<string, int> PrimaryCounts;
        internal static Dictionary<string, int> SecondaryCounts;
        internal static Dictionary<string, int> TertiaryCounts;
    }
internal class BucketStore
    {
        internal static Dictionary<string, int> Buckets;
	}
namespace PrinoVex.Gadgets
{
    public enum Choice
    {
        /// <summary>
        /// As value zero, YESNO is what an unassigned Choice field holds.
        /// </summary>
        YESNO = 0,
        YES = 1,
        NO = 2,
        OK = 3
    }

    public enum FileType
    {
        PDF = 0
    }

    public enum IconType
    {
        ERROR = 0,
        WARNING = 1,
        INFORMATION = 2,
        QUESTION = 3
    }

    /// <summary>
    /// Being a struct, every flag starts false, and assigning a Requisite copies all flags.
    /// </summary>
    public struct Requisite
    {
        public bool LotusNotes;
        public bool Outlook;
        public bool Redemption;
        public bool Novell;
        public bool NLSXBE;
        public bool OutlookConfigured;
        public bool AccessToFileSystem;
    }
}
