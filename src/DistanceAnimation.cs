/*
 * Plays a random idle clip when enabled. Once the player comes within a set gap on x, it plays one
 * chosen clip and a sound a single time, and disabling the object re-arms it.
 */
using UnityEngine;

public class DistanceAnimation : MonoBehaviour
{
    public float distance;
    public string[] idelName;
    public Animation anim;
    public string animName;


    Transform tPlayer;
    bool isCanPlayAnim = true;

    public SoundManagerCS.SoundType soundType;



    void OnEnable()
    {
        tPlayer = GameFind.instance.tPlayer;
        if(idelName.Length>0){
            var index = iTools.random(idelName.Length);
            anim.Play(idelName[index]);
        }
    }

    void Update()
    {

        if (!isCanPlayAnim)
        {
            return;
        }

        // The difference is signed and only uses x. With distance 20 and this object at x 100, it
        // fires once the player passes x 80, and it also fires if the player is already past the
        // object.
        if(( transform.position - tPlayer.position).x < distance ){
            anim.Play( animName);
            SoundManagerCS.Instence().playSound(soundType);
            isCanPlayAnim = false;
        }
    }



    void OnDisable()
    {
        isCanPlayAnim = true;
    }

}
