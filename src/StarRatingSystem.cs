/*
 * Grades each level's high score as a star count in the static int StarArray, using the same
 * ranges as StarAchivement2 but its own thresholds for level 1. Start sizes the array from
 * target_position.LevelScore, and Update grades levels 1 to 3 each frame.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class StarRatingSystem : MonoBehaviour
{
	public static int[] StarArray;

	public virtual void Start()
	{
		StarArray = new int[target_position.LevelScore.Length];
	}

	public virtual void Update()
	{
        starSystem(1, 350, 550, 700);
        starSystem(2, 500, 750, 850);
        starSystem(3, 750, 850, 950);
	}

	/// <summary>
	/// levelSelect counts from 1. A high score below star_1 leaves the entry as it was, which is 0
	/// from allocation. For example, 600 on level 1 lands in [550, 700) and gives 2.
	/// </summary>
	public virtual void starSystem(object levelSelect, object star_1, object star_2, object star_3)
	{
		int x = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Subtraction", levelSelect, 1));
        if(RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", target_position.HighScoreArray[x], star_1))&&RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", target_position.HighScoreArray[x], star_2))) StarArray[x] = 1;
        else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", target_position.HighScoreArray[x], star_2)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", target_position.HighScoreArray[x], star_3)))StarArray[x] = 2;
		else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", target_position.HighScoreArray[x], star_3))) StarArray[x] = 3;
        
	}
}
