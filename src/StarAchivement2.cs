/*
 * Turns each level's high score into a star texture in the static StarArray, which target_position
 * shows for the selected level. Update grades three levels every frame against fixed thresholds.
 * Start sizes the array from target_position.LevelScore, so that array must already be allocated
 * and hold at least three entries.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class StarAchivement2 : MonoBehaviour
{
	public Texture no_star_texture;

	public Texture star_1_texture;

	public Texture star_2_texture;

	public Texture star_3_texture;

	public static Texture[] StarArray;

	public virtual void Start()
	{
		StarArray = new Texture[target_position.LevelScore.Length];
	}

	public virtual void Update()
	{
		starSystem(1, 50, 270, 420);
		starSystem(2, 500, 750, 850);
		starSystem(3, 750, 850, 1350);
	}

	/// <summary>
	/// levelSelect counts from 1. Scores in [star_1, star_2) get one star, [star_2, star_3) get
	/// two, star_3 and up get three, and anything lower gets none. For example, level 1 with a high
	/// score of 300 falls between 270 and 420 and gets star_2_texture.
	/// </summary>
	public virtual void starSystem(object levelSelect, object star_1, object star_2, object star_3)
	{
		int x = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Subtraction", levelSelect, 1));
		if(RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", target_position.HighScoreArray[x], star_1))&&RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", target_position.HighScoreArray[x], star_2))) StarArray[x] = star_1_texture;
		else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", target_position.HighScoreArray[x], star_2)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", target_position.HighScoreArray[x], star_3))) StarArray[x] = star_2_texture;
		else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", target_position.HighScoreArray[x], star_3))) StarArray[x] = star_3_texture;
		else StarArray[x] = no_star_texture;
	}
}
