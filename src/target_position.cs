/*
 * Level-select globe. Up and down change currentTarget, the globe eases toward that pin's
 * rotation, and cross loads the level if locked_level allows it. The GUI shows the level number
 * and either LOCKED or the score, high score and star texture. The static score arrays are filled
 * by the persistent ScoreSystem through GetScore and GetHighScore. Awake spawns that system and
 * the lock system once. currentTarget is saved to ScoreSystem.StoreCurrentPosition each frame so
 * the selection returns with the scene.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class target_position : MonoBehaviour
{
	public Quaternion[] PinPosition;

	public string[] LevelName;

	public int currentTarget;

	public Transform ScoreSystemPrefab;

	public Transform LockSystemPrefab;

	public GUIText LevelGUI;

	public GUIText ScoreGUI;

	public GUIText HighScoreGUI;

	public GUITexture StarAchievementGUITexture;

	/// <summary>
	/// Indexed like LevelName and written by ScoreSystem through GetScore.
	/// </summary>
	public static int[] LevelScore;

	/// <summary>
	/// GetHighScore replaces this reference with ScoreSystem's own array, which ScoreSystem keeps
	/// raising.
	/// </summary>
	public static int[] HighScoreArray;

	public virtual void Start()
	{
        Time.timeScale = 1;
		// Restores the pin chosen before a level was entered.
		currentTarget = ScoreSystem.StoreCurrentPosition;
	}

	public virtual void Awake()
	{
		// Allocated in Awake so the star scripts' Start can size their arrays from LevelScore.
		LevelScore = new int[LevelName.Length];
		HighScoreArray = new int[LevelName.Length];
		SpawnScoreSystem();
	}

	public virtual void Update()
	{
		EarthRotation();
		LockedGUI();
		EnterLevel();
        instReturn();
        ScoreSystem.StoreCurrentPosition = currentTarget;
        shortcutCheats();
	}


	public virtual void EarthRotation()
	{
        // Down stops at the last pin and up stops at 0, so the modulo never wraps.
        if (Input.GetButtonDown("down") && currentTarget != PinPosition.Length-1) currentTarget = (currentTarget + 1) % PinPosition.Length;
        if (Input.GetButtonDown("up"))
            if (currentTarget != 0) currentTarget = (currentTarget - 1) % PinPosition.Length;
           
		// Moves 5*deltaTime of the remaining way each frame, so the turn slows as it nears the
		// pin.
		transform.rotation = Quaternion.Lerp(transform.rotation, PinPosition[currentTarget], 5 * Time.deltaTime);
	}

	public virtual void EnterLevel()
	{
		// A true entry means the level may be entered. LevelName and levelLocked share indexes.
		if (Input.GetButtonDown("ps3_cross") && locked_level.levelLocked[currentTarget]) Application.LoadLevel(LevelName[currentTarget]);
	}

	public virtual void SpawnScoreSystem()
	{
		// Instantiate names copies with a (Clone) suffix, so returning here while the persistent
		// copies exist spawns no duplicates.
		if (!GameObject.Find("ScoreSystem(Clone)"))
		{
			Instantiate(ScoreSystemPrefab, new Vector3(1000, 1000, 100), Quaternion.identity);
		}

		if (!GameObject.Find("LockSystem(Clone)"))
		{
			Instantiate(LockSystemPrefab, new Vector3(1000, 1000, 100), Quaternion.identity);
		}
	}

    /// <summary>
    /// Reads the three static arrays at currentTarget, so each needs an entry for every pin.
    /// </summary>
    public virtual void LevelSystemGUI()
    {
        if (currentTarget <= PinPosition.Length)
        {
            ScoreGUI.text = "Score: "+LevelScore[currentTarget];
            HighScoreGUI.text = "HighScore: "+HighScoreArray[currentTarget];
            StarAchievementGUITexture.texture = StarAchivement2.StarArray[currentTarget];
        }
        else
        {
            ScoreGUI.text = "Score: "+LevelScore[currentTarget+1];
            HighScoreGUI.text = "HighScore: "+HighScoreArray[currentTarget+1];
            StarAchievementGUITexture.texture = StarAchivement2.StarArray[currentTarget+1];
        }

    }

        /// <summary>
        /// The level number shows from 1. A locked level writes LOCKED and hides the other two
        /// elements. An unlocked one re-enables all three before filling them.
        /// </summary>
        public virtual void LockedGUI()
        {
            LevelGUI.text = "Level: "+(currentTarget+1);
            if (!locked_level.levelLocked[currentTarget])
            {
                ScoreGUI.text = "LOCKED";
                ((Behaviour)HighScoreGUI.GetComponent("GUIText")).enabled = false;
                ((Behaviour)StarAchievementGUITexture.GetComponent("GUITexture")).enabled = false;
            }
            else
            {   
                        ((Behaviour)ScoreGUI.GetComponent("GUIText")).enabled = true;
                        ((Behaviour)HighScoreGUI.GetComponent("GUIText")).enabled = true;
                        ((Behaviour)StarAchievementGUITexture.GetComponent("GUITexture")).enabled = true;
                        LevelSystemGUI();

            }
        }


		/// <summary>
		/// Stores the given array, converting it to int[] through the Boo runtime when it arrives
		/// as another type.
		/// </summary>
		public static void GetHighScore(object highScoreArray)
		{
			object x = highScoreArray;
			if (!(highScoreArray is int[])) x = RuntimeServices.Coerce(x, typeof(int[]));
			HighScoreArray = (int[])x;
		}

	/// <summary>
	/// Both arguments are boxed ints, and levelamt must be a valid LevelScore index.
	/// </summary>
	public static void GetScore(object amt, object levelamt)
	{
		LevelScore[RuntimeServices.UnboxInt32(levelamt)] = RuntimeServices.UnboxInt32(amt);
	}

    public virtual void instReturn()
    {
        if (Input.GetKey(KeyCode.I)) Application.LoadLevel(1);
    }
    public virtual void shortcutCheats()
    {
        // Alt with 1, 2 or 3 loads build index 3, 4 or 5. Returning after a load stops a later
        // pair from also firing in the same frame.
        if (Input.GetKey(KeyCode.LeftAlt)||Input.GetKey(KeyCode.RightAlt))if (Input.GetKey(KeyCode.Alpha1)) {Application.LoadLevel(3);return;}
        if (Input.GetKey(KeyCode.LeftAlt)||Input.GetKey(KeyCode.RightAlt))if (Input.GetKey(KeyCode.Alpha2)) {Application.LoadLevel(4);return;}
        if (Input.GetKey(KeyCode.LeftAlt)||Input.GetKey(KeyCode.RightAlt))if (Input.GetKey(KeyCode.Alpha3)) Application.LoadLevel(5);
    }
}
