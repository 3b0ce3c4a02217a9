/*
 * Holds fields for timing frames over a two-second interval. Start loads the countdown from that
 * interval, and Awake, which runs before Start, checks GameConfig.nQualitySettings.
 */
using UnityEngine;

public class SetQualitySettings : MonoBehaviour
{
    private float updateInterval = 2.0F;

    private float ftp;
    private float accum = 0;
    private float frames = 0;
    private float timeleft;
    public  Transform nScenObj;

	// Use this for initialization
    void Start () 
    {
        timeleft = updateInterval;
    }

    void Awake ()
    {
        if( GameConfig.nQualitySettings )
        {
        }
    }

    void Update() 
    {
	}
}
