/*
 * Spawns pedestrians and vehicles that cross between xMin and xMax, tuned from row 0 of the
 * "StartUpParam" table. While enabled, Update steps every live unit at a shared speed. It then
 * spawns a pedestrian when there are fewer than passerCount and countdown cd1 allows, and tries a
 * vehicle when there are fewer than vehicleCount. Countdown cd2 gates backward vehicles and cd3
 * gates forward ones. Units take themselves out of the lists through the Remove methods. OnDisable
 * hands units over to their own update and hides them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UnitWalkController : MonoBehaviour {
    private float walkSpeed;
    private float driveSpeed;
    
    private float xMin = -25.0f;
    private float xMax = 10.0f;
    private int passerCount;
    private int vehicleCount;    
    public GameObject[] passer;
    public GameObject[] vehicle;
    private bool isActive;
    private List<GameObject> passerList = new List<GameObject>();
    private List<GameObject> vehicleList = new List<GameObject>();

    private float maxCDTime1;
    private float minCDTime1;
    private float maxCDTime2;
    private float minCDTime2;
    private float maxCDTime3;
    private float minCDTime3;
    private float vehicleOffset1;
    private float vehicleOffset2;
    private float passerOffset;
    
    private Countdown cd1;
    private Countdown cd2;
    private Countdown cd3;

    private bool denyVehicleForward;
    private bool denyVehicleBackward;

    void Start () {
		
        csvDataParent sp = dataManage.Instance( "StartUpParam" );

        xMin = sp.getFloat( 0, "xMin" );
        xMax = sp.getFloat( 0, "xMax" );

        walkSpeed = sp.getFloat( 0, "walkSpeed" );
        driveSpeed = sp.getFloat( 0, "driveSpeed" );

        passerCount = sp.getInt( 0, "passerCount" );
        vehicleCount = sp.getInt( 0, "vehicleCount" );

        minCDTime1 = sp.getFloat( 0, "minCDTime1" );
        maxCDTime1 = sp.getFloat( 0, "maxCDTime1" );
        
        minCDTime2 = sp.getFloat( 0, "minCDTime2" );
        maxCDTime2 = sp.getFloat( 0, "maxCDTime2" );
        
        minCDTime3 = sp.getFloat( 0, "minCDTime3" );
        maxCDTime3 = sp.getFloat( 0, "maxCDTime3" );
        
        vehicleOffset1 = sp.getFloat( 0, "vehicleForwardOffset" );
        vehicleOffset2 = sp.getFloat( 0, "vehicleBackwardOffset" );
        passerOffset = sp.getFloat( 0, "passerOffset" );

        // Any letter case of "true" enables the flag; any other text, such as "yes", gives false.
        denyVehicleForward = (sp.get( 0, "denyVehicleForward" ).ToLower().CompareTo( "true" ) == 0) ? true : false;
        denyVehicleBackward = (sp.get( 0, "denyVehicleBackward" ).ToLower().CompareTo( "true" ) == 0) ? true : false;

        // These starting timers of 0.1 s, 0.5 s and 0.1 s delay the first spawns. After a spawn,
        // each timer is reset to a random delay from its min/max pair.
        this.cd1 = (Countdown)this.gameObject.AddComponent( typeof( Countdown ) );
        this.cd1.setTimer( 0.1f );
        this.cd1.SetAlwaysRun();
        
        this.cd2 = (Countdown)this.gameObject.AddComponent( typeof( Countdown ) );
        this.cd2.setTimer( 0.5f );
        this.cd2.SetAlwaysRun();
        
        this.cd3 = (Countdown)this.gameObject.AddComponent( typeof( Countdown ) );
        this.cd3.setTimer( 0.1f );
        this.cd3.SetAlwaysRun();
    }
    
    private float GetDriveZ()
    {
        return 0f;
    }

    private float GetPasserZ()
    {
        return 3.2f;
    }

    void Update () {
        
        if( !this.isActive)
            return;

        // Units are stepped before spawning, so a unit spawned this frame first moves on the next
        // frame.
        foreach (GameObject obj in this.passerList) {
            obj.GetComponent<PasserWalk>().WalkUpdate (walkSpeed);
        }
        foreach (GameObject obj in this.vehicleList) {
            obj.GetComponent<VehicleWalk>().WalkUpdate (driveSpeed);
        }
        
        if( this.passerList.Count < this.passerCount )
        {
            // A spawn happens only when the countdown tests false. The timer is then restarted, so
            // at most one pedestrian appears per countdown period.
            if( !this.cd1 )
            {
                this.WalkThorughRandom();
                this.cd1.setTimer( UnityEngine.Random.Range( this.minCDTime1, this.maxCDTime1 ) );
            }
        }

        if( this.vehicleList.Count < this.vehicleCount )
        {
            // Called every frame while under the cap; DriveThroughRandom itself returns early when
            // the chosen direction's countdown or deny flag blocks it.
            this.DriveThroughRandom();
        }
    }

    public void WalkThorughRandom()
    {
        GameObject passer = GameObject.Instantiate( this.passer[ UnityEngine.Random.Range( 0, this.passer.Length ) ] ) as GameObject;
        passer.transform.parent = GameObject.Find( "Passer" ).transform;
        this.passerList.Add( passer );
        passer.GetComponent<PasserWalk>().SetCommander( this );
        WalkThroughBackward( passer );
    }

    public void DriveThroughRandom()
    {
        // Range(0, 99) yields 0–98: 49 even values (0, backward) and 50 odd values (1, forward),
        // so the split is almost even.
        int leftOrRight = UnityEngine.Random.Range( 0, 99 ) % 2;

        if( leftOrRight == 0 )
        {
            // A blocked direction skips the frame without trying the other direction.
            if( this.cd2 || this.denyVehicleBackward )
                return;
        }
        else if( leftOrRight == 1 )
        {
            if( this.cd3 || this.denyVehicleForward )
                return;
        }
        
        // Instantiation comes after the checks, so blocked frames create nothing. The parent is
        // looked up by name on each spawn; if no "Passer" object exists, Find returns null and
        // .transform throws.
        GameObject vehicle = GameObject.Instantiate( this.vehicle[ UnityEngine.Random.Range( 0, this.vehicle.Length ) ] ) as GameObject;
        vehicle.transform.parent = GameObject.Find( "Passer" ).transform;
        this.vehicleList.Add( vehicle );
        vehicle.GetComponent<VehicleWalk>().SetCommander( this );

        switch( leftOrRight )
        {
            case 0: 
                DriveThroughBackward( vehicle );
                this.cd2.setTimer( UnityEngine.Random.Range( this.minCDTime2, this.maxCDTime2 ) );
                break;
            case 1: 
                DriveThroughForward( vehicle );
                this.cd3.setTimer( UnityEngine.Random.Range( this.minCDTime3, this.maxCDTime3 ) );
                break;
        }
    }

    private void DriveThroughForward( GameObject obj )
    {
        // The start and end x values are set on VehicleWalk, which moves only along x and destroys
        // the vehicle when it reaches SetDestX's value.
        obj.GetComponent<VehicleWalk>().SetOrigX( this.xMin );
        obj.GetComponent<VehicleWalk>().SetDestX( this.xMax );
        // Forward vehicles start at xMin in lane z = vehicleForwardOffset, since GetDriveZ gives
        // 0, and are turned -90 degrees about y. Backward vehicles keep the prefab rotation.
        obj.transform.position = new Vector3( this.xMin, 0, GetDriveZ() + vehicleOffset1 );
        
        obj.transform.localEulerAngles = new Vector3( 0.0f, -90.0f, 0.0f );
    }

    private void DriveThroughBackward( GameObject obj )
    {
        obj.GetComponent<VehicleWalk>().SetOrigX( this.xMax );
        obj.GetComponent<VehicleWalk>().SetDestX( this.xMin );
        obj.transform.position = new Vector3( this.xMax, 0, GetDriveZ() + vehicleOffset2 );
    }
    
    private void WalkThroughBackward( GameObject obj )
    {
        obj.GetComponent<PasserWalk>().SetOrigX( this.xMax );
        obj.GetComponent<PasserWalk>().SetDestX( this.xMin );
        // Pedestrians only ever walk from xMax to xMin, at the fixed z from GetPasserZ.
        obj.transform.position = new Vector3( this.xMax, 0, GetPasserZ() );
    }
    
    void OnDisable()
    {
        // Clearing isActive stops Update from stepping units. Each unit is switched to move by
        // itself, and its child objects are hidden.
        this.isActive = false;

        foreach (GameObject go in this.passerList)
        {
            if (go == null)
                return;

            go.GetComponent< PasserWalk >().SetSelfWalkUpdate();
            go.GetComponent< PasserWalk >().Invisiable();
        }
        foreach (GameObject go in this.vehicleList)
        {
            if (go == null)
                return;

            go.GetComponent< VehicleWalk >().SetSelfWalkUpdate();
            go.GetComponent< VehicleWalk >().Invisiable();
        }
    }

    void OnEnable()
    {
        // Update does nothing until this has run, so units move only while the component is
        // enabled.
        this.isActive = true;
    }
    
    public void RemoveGameObjectFromPasserList( GameObject obj )
    {
        this.passerList.Remove( obj );
    }

    public void RemoveGameObjectFromVehicleList( GameObject obj )
    {
        this.vehicleList.Remove( obj );
    }
}
