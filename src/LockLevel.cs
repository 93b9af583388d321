/*
 * Creates a 0 (locked) key for each of level2 up to the levels count when it is missing, leaving
 * unlocked values untouched.
 */
using UnityEngine;

public class LockLevel : MonoBehaviour 
{
	public static int levels = 5;
	private int levelIndex;
	 
	// Use this for initialization
	void Start () 
	{
		LockLevels();
	}
	
	void LockLevels()
	{
		for(int i = 1; i < levels; i++)
		{
			levelIndex = i + 1;
			if(!PlayerPrefs.HasKey("level" + levelIndex.ToString()))
			{
				PlayerPrefs.SetInt("level" + levelIndex.ToString(), 0);
			}
		}
	}
}
