namespace CommandSettingsUi
{
	/// <summary>
	/// The help topics of the kinds of command.
	/// </summary>
	internal static class ActionTypeHelper
	{
		internal static string GetHelpTopic(CommandMode mode)
		{
			return mode == CommandMode.OpenActionCommand ? "https://help.example/docs/open_actions.html"
				: mode == CommandMode.HotKey ? "https://help.example/docs/hot_keys.html"
				: "https://help.example/docs/external_commands.html";
		}
	}
}
