/*
 * Shared tag strings for CompareTag checks, game mode numbers stored under the "gameMode"
 * preference, and effect names that AudioManager matches against clip asset names.
 */
using UnityEngine;

public class ConstantsAndTags
{
		public static string COPTER_TAG = "copter";
		public static string BAR_TAG = "bar";
		public static string ADD_NEW_BAR_TAG = "addNewBars";
		public static string PLATEFORM_UP = "upPlateForm";
		public static string PLATEFORM_DOWN = "downPlateForm";
		public static string PLATEFORM = "plateform";
		public static string APPLE = "apple";
		public static int EASY_MODE = 0;
		public static int MEDIUM_MODE = 1;
		public static int HARD_MODE = 2;
	
		public static string AUDIO_CLICK = "click";
	
		public static string AUDIO_HIT = "hit";

		public static string AUDIO_APPLE_COLLECT = "appleCollect";
	
		public static string AUDIO_JUMP = "jump";
}
