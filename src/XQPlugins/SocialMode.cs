namespace XQPlugins{
	/// <summary>
	/// The social channels that LanguageBase words messages for; no line names one yet.
	/// </summary>
	public enum SocialMode{
	}
}
