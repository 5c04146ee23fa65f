/*
 * Runs a three-question quiz that starts when the player enters the trigger: the tip shows, timed
 * Invoke calls hide it after timeLeft seconds and reveal question 1 after timeLeft2 seconds. After
 * that, number keys are polled through CheckAns1, CheckAns2 and CheckAns3, which chain into each
 * other once isit or isit2 is set. Keys 1, 4 and 6 advance the quiz, and keys 2, 3 and 5 enable
 * fail.
 */
using UnityEngine;

/// <summary>
/// Runs the quiz every frame: question 1, once shown, on keys 1/2, question 2 on keys 3/4,
/// question 3 on keys 5/6; each later check runs only after the earlier flag is set.
/// </summary>
public class test : MonoBehaviour
{
    public GameObject Question1;
    public GameObject Question2;
    public GameObject Question3;
    public GameObject Ans1;
    public GameObject Ans2;
    public GameObject Ans3;
    public GameObject A0;
    public GameObject tip;
    public GameObject fail;
    public GameObject all;
    public GameObject end;

    /// <summary>
    /// isit is set by key 1 and cleared by key 2, and isit2 is set by key 4; none of them is reset
    /// anywhere else.
    /// </summary>
    public bool isit;
    public bool isit2;
    public bool isit3;

    /// <summary>
    /// With the defaults, the tip shows alone for 3 s and question 1 appears 2 s after the tip is
    /// hidden.
    /// </summary>
    public float timeLeft = 3.0f;
    public float timeLeft2 = 5.0f;
    public float time = 1.0f;
    void Update()
    {

        if (Question1.activeSelf)
        {
            CheckAns1();
        }
        // If isit and isit2 are both set and Question1 is active, one frame calls CheckAns3 three
        // times: through CheckAns1 and CheckAns2, through this CheckAns2, and again below.
        if (isit == true)
        {
            CheckAns2();
        }
        if (isit2 == true)
        {
            CheckAns3();
        }

    }
    /// <summary>
    /// Fires once when the player enters: shows the hint and queues hiding it and showing question 1.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D coll)
    {
        if(coll.gameObject.CompareTag("Player"))
        {
            tip.SetActive(true);
            Invoke("DeactivateObject2", timeLeft);
            Invoke("DeactivateObject", timeLeft2);
            // Invoke delays run on scaled time, so they only elapse while timeScale is nonzero.
            Time.timeScale = 1;
            if (isit == true)
            {
                CheckAns2();
            }
            if (isit2 == true)
            {
                CheckAns3();
            }
        }
    }
    private void DeactivateObject()
    {

        Question1.SetActive(true);
        Ans1.SetActive(true);
        A0.SetActive(true);
        CheckAns1();
    }
    private void DeactivateObject2()
    {

        tip.SetActive(false);
        A0.SetActive(true);
    }
    
    private void CheckAns1()
    {
        // GetKey is true on every frame the key is held, so holding 1 keeps re-enabling question
        // 2.
        if (Input.GetKey(KeyCode.Alpha1))
        {
            isit = true;
            Debug.Log("Вопрос1");
            Question2.SetActive(true);
            Ans2.SetActive(true);
        }

        if (Input.GetKey(KeyCode.Alpha2))
        {
            isit = false;
            Debug.Log("Вопрос1");
            fail.SetActive(true);
        }
        if (isit == true)
        {
            CheckAns2();
        }
    }


    private void CheckAns2()
    {
        Debug.Log("Вопрос2");
        
        if (Input.GetKey(KeyCode.Alpha3))
        {
            
            Debug.Log("неВерно2");
            fail.SetActive(true);
        }
        

        if (Input.GetKey(KeyCode.Alpha4))
        {
            
            Debug.Log("Верно2");

            Question3.SetActive(true);
            Ans3.SetActive(true);
            // The delayed call reads the keys on a later frame, while Update already polls
            // CheckAns3 every frame once isit2 is set.
            Invoke("CheckAns3", time);
            isit2 = true;
        }
        if (isit2 == true)
        {
            CheckAns3();
        }
    }
    private void CheckAns3()
    {
        Debug.Log("Вопрос3");

        if (Input.GetKey(KeyCode.Alpha5))
        {
            fail.SetActive(true);
        }
        if (Input.GetKey(KeyCode.Alpha6))
        {
            isit3 = true;
            Debug.Log("Верно3");
            all.SetActive(false);
        }
        // Because isit3 stays set, every later call keeps all hidden and end shown.
        if (isit3)
        {
            all.SetActive(false);
            end.SetActive(true);
        }
    }
}
