/*
 * Runs one gameplay scene. On wake it picks the character and canvas from MoveAround.Counter,
 * turns on the level objects flagged in levelselection, and sets the target count and time limit.
 * A coroutine counts the time down once per second on TimeDisplay and sets fail at zero. Each
 * frame, Update shows count/total and, once the active level's count reaches its target, saves a
 * PlayerPrefs key and schedules com three seconds later. When either static flag, fail or
 * complete, is true, Update loads the "failcomplete" scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class gamplay : MonoBehaviour
{

    public GameObject level1, level2, level3, level4, level5, level6, level7, level8,

    level9, level10, level11, level12, level13, level14, level15;


    public Text TimeDisplay;
    /// <summary>
    /// Seconds given to the countdown. If no level flag is set it stays 0, the coroutine ends
    /// inside StartCoroutine and sets fail during Awake, and Start then clears fail again.
    /// </summary>
    int levelTime;
    /// <summary>
    /// Public static, so these outlive this object and any code can set them. Update loads the
    /// result scene while either is true.
    /// </summary>
    public static bool fail, complete;
    /// <summary>
    /// True while the main camera object is on rather than its child view object.
    /// </summary>
    bool mainView;
    public GameObject pausepanel, pausebtn, lion1, lion2, canves1, canves2, canves3, camera1, camera2, cam1child, cam2child ,music;
    /// <summary>
    /// Static, so count keeps its value across scene loads until Start or restart sets it back to
    /// 0. total is the target shown after the slash.
    /// </summary>
    public static int count = 0,total;
    public Text Count;
    /// <summary>
    /// Limits com to one run per scene load. Update calls Invoke again on every frame while a
    /// target is met.
    /// </summary>
    bool adBool=true;
    void Awake()
    {
        adBool = true;
         mainView = true;
        ADManager.HideNativeBanner("Large");
        ADManager.HideNativeBanner("Large2");
        // Counter 0 pairs lion1 with canves1 and 1 pairs lion2 with canves2. Any other value
        // leaves both as they are in the scene.
        if (MoveAround.Counter == 0)
        {
            lion1.SetActive(true);
            lion2.SetActive(false);
            canves1.SetActive(true);
            canves2.SetActive(false);
        }
        if(MoveAround.Counter == 1)
        {
            
            lion2.SetActive(true);
            lion1.SetActive(false);
            canves2.SetActive(true);
            canves1.SetActive(false);
        }
        // These checks are not exclusive; if several flags are true, every matching level is shown
        // and the last one sets total and levelTime.
        if (levelselection.lvl1)
        {
            total = 2;
            levelTime = 70;
            level1.SetActive(true);
        }
        if (levelselection.lvl2)
        {
            total = 3;
            levelTime = 100;
            level2.SetActive(true);
        }
        if (levelselection.lvl3)
        {
            total = 4;
            levelTime = 120;
            level3.SetActive(true);
        }
        if (levelselection.lvl4)
        {
            total = 5;
            levelTime = 160;
            level4.SetActive(true);
        }
        if (levelselection.lvl5)
        {
            total = 5;
            levelTime = 190;
            level5.SetActive(true);
        }
        if (levelselection.lvl6)
        {
            total = 6;
            levelTime = 220;
            level6.SetActive(true);
        }
        if (levelselection.lvl7)
        {
            total = 7;
            levelTime = 250;
            level7.SetActive(true);
        }
        if (levelselection.lvl8)
        {
            total = 8;
            levelTime = 280;
            level8.SetActive(true);
        }

        if (levelselection.lvl9)
        {
            total = 9;
            levelTime = 310;
            level9.SetActive(true);
        }
        if (levelselection.lvl10)
        {
            total = 10;
            levelTime = 340;
            level10.SetActive(true);
        }
        if (levelselection.lvl11)
        {
            total = 10;
            levelTime = 370;
            level11.SetActive(true);
        }

        if (levelselection.lvl12)
        {
            total = 10;
            levelTime = 400;
            level12.SetActive(true);
        }
        if (levelselection.lvl13)
        {
            total = 11;
            levelTime = 430;
            level13.SetActive(true);
        }
        if (levelselection.lvl14)
        { 
            total = 13;
            levelTime = 460;
            level14.SetActive(true);
        }

        if (levelselection.lvl15)
        {
            total = 14;
            levelTime = 490;
            level15.SetActive(true);
        }
        // Started in Awake, so levelTime must already be set by the level checks above.
        StartCoroutine(LevelTimeDisplay(levelTime));

    }

    void Start()
    {
        // timeScale is global and survives scene loads. A reload from the pause panel would
        // otherwise start frozen at 0.
        Time.timeScale = 1;
        fail = false;
        complete = false;
        // These resets run after Awake, which has already started the countdown.
        count = 0;
        
    }

    // Update is called once per frame
    void Update()
    {
        // For example, level 3 with two collected shows "2/4".
        Count.text = count.ToString() + "/" + total.ToString();
       
        if (fail || complete)
        {
            // Called again on every frame until the new scene replaces this one.
            Application.LoadLevel("failcomplete");
        }

     
        // While the target holds, each frame queues another com call and rewrites the key. adBool
        // makes only the first com show the banner.
        if (level1.activeInHierarchy && count==2)
        {
            Invoke("com", 3);
            PlayerPrefs.SetInt("l1", 1);
        }
        //comp level 2
        if (level2.activeInHierarchy && count==3)
        {
            Invoke("com", 3);
            PlayerPrefs.SetInt("l2", 1);
        }

        // comp level 3
        if (level3.activeInHierarchy && count==4)
        {
            Invoke("com", 3);
            PlayerPrefs.SetInt("l3", 1);
        }

        // comp level 4
        if (level4.activeInHierarchy && count==5)
        {
            Invoke("com", 3);
            PlayerPrefs.SetInt("l4", 1);
        }

        // comp level 5
        if (level5.activeInHierarchy && count==5)
        {
            Invoke("com", 3); 
            PlayerPrefs.SetInt("l5", 1);
        }

        //comp level 6
        if (level6.activeInHierarchy && count==6)
        {
            Invoke("com", 3); 
            PlayerPrefs.SetInt("l6", 1);
        }

        //comp level 7
        if(level7.activeInHierarchy && count==7)
        {
            Invoke("com", 3);
            PlayerPrefs.SetInt("l7", 1);

        }

        //comp level 8
        if(level8.activeInHierarchy && count == 8)
        {
            // Level 8 sets complete directly, so the next frame loads the result scene with no
            // 3-second delay and no banner.
            complete = true;
            PlayerPrefs.SetInt("l8", 1);
        }

        //comp level 9
        if (level9.activeInHierarchy && count == 9)
        {
            Invoke("com", 3);
            PlayerPrefs.SetInt("l9", 1);
        }

        //comp level 10
        if (level10.activeInHierarchy && count==10)
        {
            Invoke("com", 3); 
            PlayerPrefs.SetInt("l10", 1);
        }

        //comp level 11
        if (level11.activeInHierarchy && count==10)
        {
            Invoke("com", 3);
            PlayerPrefs.SetInt("l11", 1);
        }

        //comp level 12
        if (level12.activeInHierarchy && count==10)
        {
            Invoke("com", 3); 
            PlayerPrefs.SetInt("l12", 1);
        }

        //comp level 13
        if (level13.activeInHierarchy && count==11)
        {
            Invoke("com", 3); 
            PlayerPrefs.SetInt("l13", 1);
        }

        //comp level 14
        if (level14.activeInHierarchy && count == 13)
        {
            Invoke("com", 3); 
            PlayerPrefs.SetInt("l14", 1);
        }

        //comp level 15
        if (level15.activeInHierarchy && count==14)
        {
            Invoke("com", 3);
            PlayerPrefs.SetInt("l15", 1);
        }
        
    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so pause (timeScale 0) halts the countdown.
    /// </summary>
    IEnumerator LevelTimeDisplay(int time)
    {

        int minute = time / 60;

        // time is decremented before display, so 100 first shows 01:39 and 00:00 comes only after
        // the loop.
        while (time > 0)
        {
            time--;
            // minute starts at time / 60 and drops each time the count passes below a whole
            // minute, e.g. 100 starts at 1 and shows 01:39 first, 120 drops to 1 and shows 01:59.
            if (time % 60 == 59)
            {
                minute--;
            }
            if (time > 59)
            {
                // time - (time/60)*60 is the seconds part. Below 10 it gets a leading zero, e.g.
                // 129 shows 02:09. The minute always gets one fixed "0", and the largest limit
                // here, 490, starts at minute 8.
                if ((time - (time/60) * 60) > 9)
                {
                    TimeDisplay.text = ("0" + minute + ":" + (time - (time / 60) * 60).ToString());

                }

                else
                {

                    TimeDisplay.text = ("0" + minute + ":" + "0" + (time - (time / 60) * 60).ToString());
                }
            }
            else if (time > 9) {

              TimeDisplay.text = ("0" + minute + ":" + time.ToString());
            }
            else
            {
                TimeDisplay.text = ("0" + minute + ":" + "0" + time.ToString());
            }
            yield return new WaitForSeconds(1);
        }
        TimeDisplay.text = ("00" + ":" + "00");
        // Running out of time is a failure; Update picks this up on its next frame.
        fail = true;
    }

    /// <summary>
    /// Called by name through Invoke, so renaming it breaks the string "com". Setting complete
    /// hands off to Update's scene load.
    /// </summary>
    public void com()
    {
        if (adBool) {  
            complete = true;
            ADManager.ShowNativeBanner_Large(300, 250, 7, "Large");
            ADManager.Paused();
            adBool = false;
        }
    }


    /// <summary>
    /// The load takes effect after this method returns, so the banner hide after it still runs.
    /// </summary>
    public void restart()
    
    {
        count = 0;
        Application.LoadLevel(Application.loadedLevel);
        ADManager.HideNativeBanner("Large");
    }
    /// <summary>
    /// With timeScale 0, the countdown and pending Invoke("com") timers stop, but Update keeps
    /// running.
    /// </summary>
    public void pause()
    {
        music.SetActive(false);
         pausepanel.SetActive(true);
        canves2.SetActive(false);
        canves1.SetActive(false);
         pausebtn.SetActive(false);
        Time.timeScale = 0f;
        ADManager.Paused();
        ADManager.ShowNativeBanner_Large(300, 250, 7, "Large");
    }

    /// <summary>
    /// Only the canvas for the current character comes back; Counter values other than 0 and 1
    /// restore none.
    /// </summary>
    public void resume()
    {
        
        ADManager.HideNativeBanner("Large");
        music.SetActive(true);
        Time.timeScale = 1;
        pausepanel.SetActive(false);
         pausebtn.SetActive(true);
       
        
        if (MoveAround.Counter == 0)
        {
            canves1.SetActive(true);
        }
        if (MoveAround.Counter == 1)
        {
            canves2.SetActive(true);
        }
       print ("abc");
    }
    public void home()
    {
        // Loads build index 0.
        Application.LoadLevel(0);
    }
    /// <summary>
    /// Each press swaps the character's camera object with its child view object and flips
    /// mainView.
    /// </summary>
    public void camera()
    {
        // A single mainView flag tracks the view for both characters.
        if (MoveAround.Counter == 0)
        {
            if (mainView)
            {
                print("abc");
                cam1child.SetActive(true);
                camera1.SetActive(false);
                mainView = false;
            }
            else
            {
                cam1child.SetActive(false);
                camera1.SetActive(true);
                mainView = true;
            }
        }
        if (MoveAround.Counter == 1)
        {
            if (mainView)
            {
                cam2child.SetActive(true);
                camera2.SetActive(false);
                mainView = false;
            }
            else
            {
                cam2child.SetActive(false);
                camera2.SetActive(true);
                mainView = true;
            }
        }
    }

}
