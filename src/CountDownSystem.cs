/*
 * Holds the race at a three-second countdown. Start disables every enemy AI and the input
 * controls. Update then shows shrinking number sprites and, once the time runs out, hides the
 * image and re-enables the AI and input. timePassed measures the current sprite's second, while
 * timeToCutDown measures the whole countdown.
 */
using UnityEngine;
using UnityEngine.Events;
using Velnotia;
using UIController;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;

public class CountDownSystem : MonoBehaviour
{

    public Text countDownText;

    public GameObject inputMethodParent;

    public Sprite[] nums;

    public Image countDownImage;

    private float timeToCutDown = 3;

    private MyCarAIControl[] enemiesCarAI;

    private bool isFinishCounting = false;

    private WorldUIController worldUIController;

    private float timePassed;

    private int currentNumIndex = 0;

    void Start()
    {
        enemiesCarAI = FindObjectsOfType(typeof(MyCarAIControl)) as MyCarAIControl[];
        worldUIController = FindObjectOfType<WorldUIController>();
        foreach (MyCarAIControl enemy in enemiesCarAI)
        {
            enemy.enabled = false;
        }
        inputMethodParent.SetActive(false);
        countDownImage.gameObject.SetActive(true);
        countDownImage.sprite = nums[currentNumIndex];
    }

    void Update()
    {
        timePassed += Time.deltaTime;
        if (!isFinishCounting)
        {
            if ((timeToCutDown -= Time.deltaTime) > 0)
            {
                // Each sprite lasts more than a second, and the excess is dropped on reset, so a
                // third switch would come after the three seconds have run out and never happens;
                // nums needs at least three sprites.
                if(timePassed > 1f) {
                    timePassed = 0f;
                    countDownImage.rectTransform.localScale = Vector3.one;
                    countDownImage.sprite = nums[++currentNumIndex];
                } else {
                    // Shrinks by half the frame time on each axis, so a sprite goes from scale 1
                    // to about 0.5 over its second.
                    Vector3 scale = countDownImage.rectTransform.localScale;
                    float delta = Time.deltaTime / 2f;
                    scale.x -= delta;
                    scale.y -= delta;
                    countDownImage.rectTransform.localScale = scale;
                }
            }
            else
            {
                isFinishCounting = true;
                countDownImage.gameObject.SetActive(false);
                foreach (MyCarAIControl enemy in enemiesCarAI)
                {
                    enemy.enabled = true;
                }
                inputMethodParent.SetActive(true);
            }
        }
    }
}
