/// <summary>
/// Small enums for activity result codes, months, a yes/no flag, camera image formats, capture
/// types and dialog outcomes.
/// </summary>
public enum AdroidActivityResultCodes {
	RESULT_OK = -1,
	RESULT_CANCELED = 0,
	RESULT_FIRST_USER = 1	
}


	
public enum AndroidMonth {
	JANUARY , 
	FEBRUARY , 
	MARCH , 
	APRIL , 
	MAY , 
	JUNE , 
	JULY , 
	AUGUST , 
	SEPTEMBER , 
	OCTOBER , 
	NOVEMBER , 
	DECEMBER 
}

/// <summary>
/// Yes is 0 and No is 1, the reverse of the usual integer sense of true.
/// </summary>
public enum AN_Bool {
	Yes,
	No
}


public enum AndroidCameraImageFormat {
	JPG,
	PNG
}

public enum AndroidDialogResult {
	YES , 
	NO , 
	RATED , 
	REMIND , 
	DECLINED , 
	CLOSED
}

public enum AN_CameraCaptureType {
	Thumbnail,
	FullSizePhoto
}
