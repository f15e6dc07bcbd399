namespace Ixrifen.Bnr.Report
{
	/// <summary>
	/// This type declaration lists all the possible values provided by Report.LogEntry type attribute.\n
	/// The REPORT shared memory module must be included and started to use this type correctly.\n
	/// Possible types are:\n
	/// - LET_UNKNOWN : This type is used for log entries not handled by the Report module.\n
	/// - LET_BUNDLER_LOG_ENTRY : Reserved for internal use.\n
	/// - LET_BUNDLER_DIV_SYSTEM_LOG_ENTRY : Reserved for internal use.\n
	/// - LET_CASHBOX_LOG_ENTRY : Reserved for internal use.\n
	/// - LET_CURRENT_SECTION_LOG_ENTRY : Reserved for internal use.\n
	/// - LET_DETECTOR_LOG_ENTRY : This entry type indicates that the log entry contains a DetectorLogEntry structure.\n
	/// - LET_DIVERTER_LOG_ENTRY : Reserved for internal use.\n
	/// - LET_HIBOU_LOG_ENTRY : Reserved for internal use.\n
	/// - LET_MAIN_DEST_LOG_ENTRY : This entry type indicates that the log entry contains a MainDestLogEntry structure.\n
	/// - LET_MOTOR_LOG_ENTRY : Reserved for internal use.\n
	/// - LET_PAYOUT_LOG_ENTRY : Reserved for internal use.\n
	/// - LET_POSITIONER_LOG_ENTRY : Reserved for internal use.\n
	/// - LET_RECYCLER_LOG_ENTRY : Reserved for internal use.\n
	/// - LET_SEQUENCE_START_LOG_ENTRY : This entry type indicates that the log entry contains a SequenceStartLogEntry structure.\n
	/// - LET_SPINE_PROXY_LOG_ENTRY : Reserved for internal use.\n
	/// - LET_STACKER_LOG_ENTRY : Reserved for internal use.\n
	/// - LET_TAPE_POSITION_LOG_ENTRY : Reserved for internal use.\n
	/// - LET_STEP_TRIGGER_LOG_ENTRY : Reserved for future utilisation.\n
	/// - LET_SEGMENT_EXCEPTION_LOG_ENTRY : Reserved for internal use.\n
	/// - LET_APPLICATION_FATAL : Reserved for internal use.\n
	/// - LET_APPLICATION_WARNING : Reserved for internal use.\n
	/// - LET_APPLICATION_DEBUG : Reserved for internal use.\n
	/// - LET_PRESSURE_PLATE_LOG_ENTRY : Reserved for internal use.\n
	/// - LET_ANTI_FISHING_FLAP_LOG_ENTRY : Reserved for internal use.\n
	/// - LET_INTERRUPT_LOG_ENTRY : This entry type indicates that the log entry contains an InterruptLogEntry structure.\n
	/// - LET_INITIAL_AND_FINAL_DEST_LOG_ENTRY : This entry type indicates that the log entry contains a InitialAndFinalDestLogEntry structure.\n
	/// - LET_RECOGNITION_LOG_ENTRY : This entry type indicates that the log entry contains a RecognitionLogEntry structure.\n
	/// - LET_COMMAND_RESULT_LOG_ENTRY : This entry type indicates that the log entry contains a CommandResultLogEntry structure.\n
	/// Enumerated type declaration
	/// </summary>
	public enum LogEntryType
	{
		/// <summary>
		/// The values are listed in reverse order but run without gaps from 0 to 27. Only Detector,
		/// MainDest, SequenceStart, Interrupt, InitialAndFinalDest, Recognition and CommandResult
		/// entries have a structure named in the summary; the other types are marked reserved. Zero
		/// is LET_UNKNOWN, for entries the Report module does not handle and for the default value
		/// of a field of this type. A raw value outside 0 to 27 still casts without error but
		/// matches no member, so code that reads entries should be ready for values it does not
		/// know.
		/// </summary>
		LET_COMMAND_RESULT_LOG_ENTRY = 27,
		LET_RECOGNITION_LOG_ENTRY = 26,
		LET_INITIAL_AND_FINAL_DEST_LOG_ENTRY = 25,
		LET_INTERRUPT_LOG_ENTRY = 24,
		LET_ANTI_FISHING_FLAP_LOG_ENTRY = 23,
		LET_PRESSURE_PLATE_LOG_ENTRY = 22,
		LET_APPLICATION_DEBUG = 21,
		LET_APPLICATION_WARNING = 20,
		LET_APPLICATION_FATAL = 19,
		LET_SEGMENT_EXCEPTION_LOG_ENTRY = 18,
		LET_STEP_TRIGGER_LOG_ENTRY = 17,
		LET_TAPE_POSITION_LOG_ENTRY = 16,
		LET_STACKER_LOG_ENTRY = 15,
		LET_SPINE_PROXY_LOG_ENTRY = 14,
		LET_SEQUENCE_START_LOG_ENTRY = 13,
		LET_RECYCLER_LOG_ENTRY = 12,
		LET_POSITIONER_LOG_ENTRY = 11,
		LET_PAYOUT_LOG_ENTRY = 10,
		LET_MOTOR_LOG_ENTRY = 9,
		LET_MAIN_DEST_LOG_ENTRY = 8,
		LET_HIBOU_LOG_ENTRY = 7,
		LET_DIVERTER_LOG_ENTRY = 6,
		LET_DETECTOR_LOG_ENTRY = 5,
		LET_CURRENT_SECTION_LOG_ENTRY = 4,
		LET_CASHBOX_LOG_ENTRY = 3,
		LET_BUNDLER_DIV_SYSTEM_LOG_ENTRY = 2,
		LET_BUNDLER_LOG_ENTRY = 1,
		LET_UNKNOWN = 0,
		// Names of BillTransportLogEntry.Create: the step kinds in ascending order, the three
		// application kinds and the destination kind.
		StepLogEntryNoJam = 1,
		StepLogEntryDoubleNoteNotSafe = 2,
		StepLogEntryDoubleNoteSafe = 3,
		StepLogEntryNoteTooLongStenciled = 4,
		StepLogEntryNoteTooLongNotStenciled = 5,
		StepLogEntryNoteTooCorrugated = 6,
		StepLogEntryNoteTooCutStenciled = 7,
		StepLogEntryNoteTooCutNotStenciled = 8,
		StepLogEntryNoteTooClose = 9,
		StepLogEntryNoteSkew = 10,
		StepLogEntryThresholdTimeWarning = 11,
		StepLogEntryBarcodeReadError = 12,
		StepLogEntryDoubleNoteAtSensor1 = 13,
		StepLogEntryDoubleNoteAtSensor2 = 14,
		StepLogEntryDoubleNoteAtSensor3 = 15,
		StepLogEntrySensor1Blocked = 16,
		StepLogEntrySensor2Blocked = 17,
		StepLogEntrySensor3Blocked = 18,
		StepLogEntrySlipStartNotDone = 22,
		StepLogEntryDoubleNoteAtSensor4 = 23,
		StepLogEntrySensor4Blocked = 24,
		StepLogEntryNoteTooShort = 26,
		StepLogEntryTransportTimeout = 27,
		ApplicationLogEntryModified = 19,
		ApplicationLogEntryVerifyFailedShuttingDown = 20,
		ApplicationLogEntryVerifyFailedAndDispenseCompleted = 21,
		DestinationLogEntry = 25,
	}

}
