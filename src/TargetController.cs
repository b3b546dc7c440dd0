using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

///<summary>
/// Controller the Inner circules, and it sudirectins(left or Right)
///</summary>
public class TargetController : MonoBehaviour
{
    ///<summary>
    /// use to controller innercircle Speed
    ///</summary>
    public float speed;
    /// <summary>
    /// Captured once in Start; every bounce returns here, so a moved circle snaps back on the next
    /// tap.
    /// </summary>
    private Vector3 intialPosition;
    
    [SerializeField]
    private SpriteRenderer flash;

    [SerializeField]
    private SpriteRenderer mesh;

    private CircleCollider2D circleCollider;

    [SerializeField]
    private GameObject destroyObject;

    // defines the direction of the the circle
    // 1 for left 
    // -1 for Right
    public int derection = 1;
    #region UnityFunctions
    private void Start()
    {
        // use to controller the up and down Movenmet of the Innercircle
        intialPosition = transform.position;
        
        // gets the Circle Collider on the Circle, this is used to change their sizesat Diffrent leveles
        circleCollider = GetComponent<CircleCollider2D>();
    }
    
    /// <summary>
    /// In FixedUpdate Time.deltaTime is the fixed step, so speed is degrees per second and
    /// derection gives the sign.
    /// </summary>
    private void FixedUpdate()
    {
        // use to rotate inner Circle left and right
        transform.Rotate(Vector3.forward * (speed * derection) * Time.deltaTime);
    }
    #endregion
    #region InnerCircle push
    /// <summary>
    /// push reaction for Innner circle when  click hape,
    /// only rressendtation, actual click react for button
    /// </summary>
    public void PusUP()
    {
        // Stop then start by name restarts the effect on a repeat tap instead of running two
        // copies.
        StopCoroutine("Push");
        StartCoroutine("Push");

        StopCoroutine("Flasher");
        StartCoroutine("Flasher");
    }
    #endregion
    
    #region Coroutines
    /// <summary>
    /// only reaction for innerCircle
    /// </summary>
    /// <returns></returns>
    IEnumerator Push()
    {
        float startTime = Time.time;
        float duration = 0.025f;
        Vector3 UpPosition = intialPosition + new Vector3(0,0.1f, 0);

        while (Time.time < startTime + duration){
            float t = (Time.time - startTime) / duration;
            transform.position = Vector3.Lerp(intialPosition,  UpPosition, t);
            
            yield return (null);

        }
        startTime = Time.time;
        duration = 0.2f;

        while (Time.time < startTime + duration){
            float t = (Time.time - startTime) / duration;
            // Eases out: at half the time t becomes 0.75, so three quarters of the drop is done.
            t = 1f - Mathf.Abs(Mathf.Pow(t - 1, 2));
            transform.position = Vector3.Lerp(UpPosition, intialPosition,  t);
            
            yield return (null);
        }
        // The loop ends before t reaches 1, so the exact rest position is set here.
        transform.position = intialPosition;
    }
    
    /// <summary>
    /// only reaction for innerCircle
    /// </summary>
    /// <returns></returns>
    IEnumerator Flasher()
    {
        float startTime = Time.time;
        float duration = 0.025f ;

        while (Time.time < startTime + duration){
            float t = (Time.time - startTime) / duration;
            flash.color = new Color(flash.color.r, flash.color.g, flash.color.b, Mathf.Lerp(0 , .5f , t));
            
            yield return (null);

        }
        startTime = Time.time;
        duration = 0.2f ;

        while (Time.time < startTime + duration){
            float t = (Time.time - startTime) / duration;
            t = 1f - Mathf.Abs(Mathf.Pow(t - 1, 2f));
            flash.color = new Color(flash.color.r, flash.color.g, flash.color.b, Mathf.Lerp(.5f, 0f, t));
            
            yield return (null);
        }
        // Alpha is forced to 0 so the flash never stays partly visible.
        flash.color = new Color(flash.color.r, flash.color.g, flash.color.b, 0);

    }
    #endregion
    #region OtherFunctions
    /// <summary>
    /// does nothing
    /// </summary>
    public void destroyMe() { }

    /// <summary>
    /// change obect speed
    /// StopCoroutine stons the Previous colutine,
    /// sets a new random speed and starts the courutne changSpeed again
    /// </summary>
    public void changeS()
    {
        StopCoroutine("changeSpeed");
        // A fresh speed from 50 to 200 each time.
        speed = UnityEngine.Random.Range(50f, 200f);
        StartCoroutine("changeSpeed");
    }

    /// <summary>
    ///  use to change the speed of the Innner circle,
    ///  by tryin Wait for random sec
    ///  and chanSpeed 
    /// </summary>
    /// <returns></returns>
    IEnumerator changeSpeed()
    {
        float t = UnityEngine.Random.Range(1f, 5f);
        yield return new WaitForSeconds(t);
        // changeS restarts this coroutine, so changes repeat every 1 to 5 seconds.
        changeS();

        // when Time ends, swith direction of InnerObject 
        if (derection == -1)
        {
            derection = Mathf.Abs(derection);
        }
        else if(derection == 1)
        {
            derection = Mathf.Abs(derection) * -1;
        }
    }
    
    /// <summary>
    /// use to change the scale of the innercircel and colleider radius
    /// offs - off seted for the radius
    /// scale - scale of the inner circle
    /// </summary>
    /// <param name="offs"></param>
    /// <param name="scale"></param>
    public void changeScal(float offs , float scale)
    {
        // circleCollider is set in Start, so call this only after Start has run.
        mesh.transform.localScale = new Vector3(scale,scale,scale);
        circleCollider.radius = offs;
    }
    #endregion
}
