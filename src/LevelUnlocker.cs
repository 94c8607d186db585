/*
 * Drives a level-select screen. Start resets time speed and shows or hides a cover object for
 * levels 2 to 8 from saved PlayerPrefs flags. Level1 to Level8 load scenes by name. Each frame,
 * Update sends Escape back to level00 and hides the cover matching unLockLevel.
 */
using UnityEngine;

public class LevelUnlocker : MonoBehaviour
{
    public GameObject l1;
    public GameObject l2;
    public GameObject l3;
    public GameObject l4;
    public GameObject l5;
    public GameObject l6;
    public GameObject l7;
    public GameObject l8;
    public GameObject level2Unlock;
    public GameObject level3Unlock;
    public GameObject level4Unlock;
    public GameObject level5Unlock;
    public GameObject level6Unlock;
    public GameObject level7Unlock;
    public GameObject level8Unlock;
    /// <summary>
    /// Read every frame by Update. A value from 2 to 8 hides that level's cover; the default 1, or
    /// any other value, hides none.
    /// </summary>
    public int unLockLevel = 1;

    private void Start()
    {
        // Time.timeScale is global and survives scene loads, so this undoes any slowdown or pause
        // left by an earlier scene.
        Time.timeScale = 1f;
        // A level counts as unlocked only when its key holds exactly "true"; a missing key or any
        // other value leaves the cover active.
        if (PlayerPrefs.GetString("Level_2_Unlocked") == "true")
        {
            this.level2Unlock.SetActive(false);
        }
        else
        {
            this.level2Unlock.SetActive(true);
        }
        if (PlayerPrefs.GetString("Level_3_Unlocked") == "true")
        {
            this.level3Unlock.SetActive(false);
        }
        else
        {
            this.level3Unlock.SetActive(true);
        }
        if (PlayerPrefs.GetString("Level_4_Unlocked") == "true")
        {
            this.level4Unlock.SetActive(false);
        }
        else
        {
            this.level4Unlock.SetActive(true);
        }
        if (PlayerPrefs.GetString("Level_5_Unlocked") == "true")
        {
            this.level5Unlock.SetActive(false);
        }
        else
        {
            this.level5Unlock.SetActive(true);
        }
        if (PlayerPrefs.GetString("Level_6_Unlocked") == "true")
        {
            this.level6Unlock.SetActive(false);
        }
        else
        {
            this.level6Unlock.SetActive(true);
        }
        if (PlayerPrefs.GetString("Level_7_Unlocked") == "true")
        {
            this.level7Unlock.SetActive(false);
        }
        else
        {
            this.level7Unlock.SetActive(true);
        }
        if (PlayerPrefs.GetString("Level_8_Unlocked") == "true")
        {
            this.level8Unlock.SetActive(false);
        }
        else
        {
            this.level8Unlock.SetActive(true);
        }
    }

    /// <summary>
    /// Each LevelN method loads the scene named levelN, which must be in the build for loading to
    /// succeed.
    /// </summary>
    public void Level1()
    {
        Application.LoadLevel("level1");
    }

    public void Level2()
    {
        Application.LoadLevel("level2");
    }

    public void Level3()
    {
        Application.LoadLevel("level3");
    }

    public void Level4()
    {
        Application.LoadLevel("level4");
    }

    public void Level5()
    {
        Application.LoadLevel("level5");
    }

    public void Level6()
    {
        Application.LoadLevel("level6");
    }

    public void Level7()
    {
        Application.LoadLevel("level7");
    }

    public void Level8()
    {
        Application.LoadLevel("level8");
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("level00");
        }
        // Covers are only hidden here, never shown again, so setting 3 then 5 leaves both covers
        // hidden. Nothing is written to PlayerPrefs, so the next Start goes by the stored flags
        // alone.
        if (this.unLockLevel == 2)
        {
            this.level2Unlock.SetActive(false);
        }
        if (this.unLockLevel == 3)
        {
            this.level3Unlock.SetActive(false);
        }
        if (this.unLockLevel == 4)
        {
            this.level4Unlock.SetActive(false);
        }
        if (this.unLockLevel == 5)
        {
            this.level5Unlock.SetActive(false);
        }
        if (this.unLockLevel == 6)
        {
            this.level6Unlock.SetActive(false);
        }
        if (this.unLockLevel == 7)
        {
            this.level7Unlock.SetActive(false);
        }
        if (this.unLockLevel == 8)
        {
            this.level8Unlock.SetActive(false);
        }
    }
}
