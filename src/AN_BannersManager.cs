/// <summary>
/// Social provider codes and event stage codes, both numbered from one.
/// </summary>
public enum AN_SoomlaSocialProvider {
	FACEBOOK = 1,
	TWITTER = 2,
	GOOGLE = 3,
	INSTAGRAM = 4	
}

public enum AN_SoomlaEventType {
	SOOMLA_EVENT_STARTED = 1, 
	SOOMLA_EVENT_FINISHED = 2, 
	SOOMLA_EVENT_CNACELED = 3, 
	SOOMLA_EVENT_FAILED = 4
}
