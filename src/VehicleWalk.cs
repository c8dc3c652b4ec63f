/*
 * Moves one vehicle along x toward destX. Its UnitWalkController steps it each frame, or, after
 * SetSelfWalkUpdate, its own Update moves it at speed 12. LateUpdate runs after the frame's moves;
 * once x equals destX, it removes the vehicle from the commander's list and destroys it.
 */
using UnityEngine;

public class VehicleWalk : MonoBehaviour {

    private float origX;
    private float destX;

    private bool selfWalkUpdate = false;
    private UnitWalkController commander;

    public void SetOrigX( float x ) { this.origX = x; }
    public void SetDestX( float x ) { this.destX = x; }

    public void WalkUpdate( float speed )
    {
        // MoveTowards never overshoots, so x lands exactly on destX and the equality test in
        // LateUpdate can match. Example: x 9.9, destX 10, step 0.5 gives exactly 10.
        float x = Mathf.MoveTowards( transform.position.x, destX, speed * Time.deltaTime );
        transform.position = new Vector3( x, transform.position.y, transform.position.z );
    }
    
    void LateUpdate()
    {
        if( transform.position.x == this.destX )
        {
            // SetCommander must have been called before arrival, since the commander is used here.
            this.commander.RemoveGameObjectFromVehicleList( this.gameObject );
            GameObject.Destroy( this.gameObject );
        }
    }

    public void SetSelfWalkUpdate()
    {
        this.selfWalkUpdate = true;
    }

    void Update()
    {
        if( selfWalkUpdate )
        {
            WalkUpdate( 12.0f );
        }
    }
    
    public void SetCommander( UnitWalkController commander )
    {
        this.commander = commander;
    }

    public void Invisiable()
    {
        // Only the children are hidden; this object keeps moving and is still destroyed on
        // arrival.
        for( int i = 0; i < transform.childCount; ++i )
        {
            transform.GetChild( i ).active = false;
        }
    }
}
