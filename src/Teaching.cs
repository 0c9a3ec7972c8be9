/*
 * Shows three one-time tutorial pages: on character selection, on stage selection and in battle.
 * Start runs the SDK setup, then launches three coroutines together. Each coroutine waits for its
 * screen and shows its prefab until a touch or left click. It then destroys the page and stores a
 * PlayerPrefs flag so that the page does not return. All three share currentpage, and the battle
 * page freezes time while shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Teaching : MonoBehaviour
{
    public GameObject Teach1, Teach2, Teach3;
    bool Isteach1, Isteach2, Isteach3;
    public TeachState teachstate;
    GameObject currentpage;
    private void Awake()
    {
        // A flag is true only when the stored value is 1; a missing key reads as 0, so that page
        // is shown.
        Isteach1 = PlayerPrefs.GetInt("Teach1", 0) == 1;
        Isteach2 = PlayerPrefs.GetInt("Teach2", 0) == 1;
        Isteach3 = PlayerPrefs.GetInt("Teach3", 0) == 1;
    }
    void SdkInit()
    {
        var go = new GameObject("TelnebexSdk");
        go.AddComponent<TelnebexSdkListener>();
        TelnebexSdkFacade.InitSdk();
    }
    void Start()
    {
        SdkInit();
        StartCoroutine(StartSelectCharacter());
        StartCoroutine(StartSelectStage());
        StartCoroutine(StartIngame());
    }
    IEnumerator StartSelectCharacter()
    {
        // Once the page is marked seen, the coroutine stays in this loop and yields every frame.
        while (Isteach1 || UFE.currentScreen as DefaultCharacterSelectionScreen == null)
        {
            yield return null;
        }

        yield return new WaitForSeconds(0.1f);
        while (Input.touchCount <= 0 && !Input.GetMouseButton(0))
        {
            if (currentpage == null)
            {
                currentpage = Instantiate(Teach1);
                // With no UFE canvas the page has no parent; false keeps the prefab's local
                // layout.
                currentpage.transform.SetParent(UFE.canvas != null ? UFE.canvas.transform : null, false);
            }

            yield return null;
        }
        Destroy(currentpage);
        Isteach1 = true; PlayerPrefs.SetInt("Teach1", 1);
        teachstate.IsSelectCharacter = true;
    }
    IEnumerator StartSelectStage()
    {
        while (Isteach2 || UFE.currentScreen as DefaultStageSelectionScreen == null)
        {
            yield return null;
        }

        yield return new WaitForSeconds(0.1f);
        while (Input.touchCount <= 0 && !Input.GetMouseButton(0))
        {
            if (currentpage == null)
            {
                currentpage = Instantiate(Teach2);
                currentpage.transform.SetParent(UFE.canvas != null ? UFE.canvas.transform : null, false);
            }
            yield return null;
        }
        Destroy(currentpage);
        Isteach2 = true; PlayerPrefs.SetInt("Teach2", 1);
        teachstate.IsSelectStage = true;
    }
    IEnumerator StartIngame()
    {
        while (Isteach3 || UFE.battleGUI == null)
        {
            yield return null;
        }
        yield return new WaitForSeconds(0.1f);

        while (Input.touchCount <= 0 && !Input.GetMouseButton(0))
        {
            if (currentpage == null)
            {
                currentpage = Instantiate(Teach3);
                currentpage.transform.SetParent(UFE.canvas != null ? UFE.canvas.transform : null, false);
            }
            // The battle stays frozen, and yield return null still runs each frame, so input keeps
            // being polled.
            Time.timeScale = 0;
            yield return null;
        }
        Destroy(currentpage);
        Time.timeScale = 1;
        Isteach3 = true; PlayerPrefs.SetInt("Teach3", 1);
    }
}
