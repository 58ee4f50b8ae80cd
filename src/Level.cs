/*
 * Plain data for one category level: name, number, unlocked flag (Navigation treats 0 as locked)
 * and the gold needed to unlock.
 */
using UnityEngine;

public class Level {

	public string name;
	public int level;
	public int unlocked;
	public float pointsToUnlocked;

	public Level(string newName, int newLevel, int newUnlocked, float newPointsToUnlocked) {
		name = newName;
		level = newLevel;
		unlocked = newUnlocked;
		pointsToUnlocked = newPointsToUnlocked;
	}
}
