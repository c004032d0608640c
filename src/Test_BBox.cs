/*
 * Manual test for SCore_BBox: each start wipes PlayerPrefs, then keys store and read sample
 * values, generate keys from three texts, time 5000 writes and reads, and print the JSON-style and
 * letter-coded exports.
 */
using UnityEngine;
using Core.Global;
using System;

public class Test_BBox : MonoBehaviour 
{
    static int level
    {
        get
        {
            return SCore_BBox.GetInt("lvl");
        }
        set
        {
            SCore_BBox.SetInt("lvl", value);
        }
    }

    static int level_loc
    {
        get
        {
            // Returns the value cached by the last SetInt or GetInt for "lvl" when one exists.
            return SCore_BBox.GetInt("lvl", true);
        }
    }

	void Awake()
	{
		Debug.Log("Awaked");
        // Removes every PlayerPrefs entry, the saved key included, so each run starts with no
        // stored values or key.
        PlayerPrefs.DeleteAll();
	}

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.F5))
        {
            DateTime dt = DateTime.UtcNow;
            Debug.Log(dt.ToString());
            SCore_BBox.SetDate("utc", dt);
            Debug.LogError(SCore_BBox.GetDate("utc").ToString());
        }
        if (Input.GetKeyDown(KeyCode.F6))
        {

            int count = 5000;
            float startTime = Time.realtimeSinceStartup;
            for (int i = 0; i < count; i++)
            {
                SCore_BBox.SetInt("key_" + i.ToString(), i);
                
            }
            // When every value round-trips, the sum is 0 + 1 + … + 4999 = 12,497,500.
            int sum = 0;
            for (int i = 0; i < count; i++)
            {
                sum += SCore_BBox.GetInt("key_" + i.ToString());
            }

            Debug.LogError(Time.realtimeSinceStartup - startTime);
            Debug.Log("v = " + sum);
        }

		if(Input.GetKeyDown(KeyCode.Q))
		{
			// Switching key changes keyval and possibly the tag, so values written earlier may not
			// read back.
			SCore_BBox.GenerateKey("test.one@mail.example");
		}
		if(Input.GetKeyDown(KeyCode.W))
		{
			SCore_BBox.GenerateKey("test.two@mail.example");
		}
		if(Input.GetKeyDown(KeyCode.E))
		{
			SCore_BBox.GenerateKey("test.three@mail.example");
		}

        if (Input.GetKeyDown(KeyCode.T))
        {
			SCore_BBox.SetInt("qaz", 0);
			SCore_BBox.SetInt("wsx", 23);
			SCore_BBox.SetInt("edc", -676);
            // Goes through the level property, so it lands under "lvl" like the direct calls
            // above.
            level = -17;
        }
		if (Input.GetKeyDown(KeyCode.Y))
        {
			Debug.LogError("JSON = " + SCore_BBox.PrepareData("data", "qaz", "wsx", "edc", "lvl"));
        }
		if (Input.GetKeyDown(KeyCode.U))
        {
			Debug.LogError("qaz = " + SCore_BBox.GetInt("qaz"));

            Debug.LogError("wsx = " + SCore_BBox.GetInt("wsx"));
            Debug.LogError("edc = " + SCore_BBox.GetInt("edc"));
			Debug.LogError("lvl = " + SCore_BBox.GetInt("lvl"));

            Debug.LogError("level = " + level);
        }

        if (Input.GetKeyDown(KeyCode.O))
        {
            Debug.LogError("Code = " + SCore_BBox.FinalizePrepearing(SCore_BBox.PrepareData("data", "qaz", "wsx", "edc", "lvl")));
        }
    }
}
