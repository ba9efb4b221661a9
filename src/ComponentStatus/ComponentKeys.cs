/*
 * Declares only internal string constants, none of them computed; because they are const, their
 * values are compiled into each place in the assembly that uses them, so editing one changes every
 * use once the assembly is rebuilt.
 */
namespace ComponentStatus
{
	internal class ComponentKeys
	{
		internal const string ComponentKey = "Component";
		internal const string StatusKey = "Status";
		internal const string IsStatusKey = "isStatus";
		internal const string ReasonKey = "Reason";
		internal const string OutlookName = "Outlook";
		internal const string LotusNotesName = "Lotus Notes";
		internal const string OutlookComponentLabel = "Outlook Component";
		internal const string LotusNotesComponentLabel = "Lotus Notes Component";
		internal const string OutlookProfileConfigured = "Outlook Profile Configured";
		internal const string NovellInstalled = "Novell Installed";
		internal const string FileSystemAccess = "Access To File System";
		internal const string Os32BitLabel = "32 Bit Operating SysTem";
	}
}
