/*
 * Finds enemies under the FLIR or cockpit sight, turns a sighting into a target lock, and draws
 * the lock marker. Each frame, Update rebuilds the Enemy list and raycasts along the active
 * camera's forward axis to set cross_active, locked and the laser target flags. Search then turns
 * the last Enemy hit into targetPos and screenPos, and OnGUI draws a texture there. The lock state
 * is static, so the missile, artillery and crosshair scripts read it straight from this class. A
 * lock needs a pending tempLocked request plus an Enemy hit, except in Laser_only mode.
 */
using UnityEngine;


namespace SOLDANOR
{
    public class target_helfires : MonoBehaviour
    {
        /// <summary>
        /// aTexture and bTexture mark a cockpit lock on a green or other-colored HUD; cTexture
        /// marks a FLIR lock.
        /// </summary>
        public Texture aTexture;
        public Texture bTexture;
        public Texture cTexture;
        public Texture dTexture;

        public Camera CockpitCamera;
        public Camera FlirCockpitCamera;
        public Camera FlirCamera;

        /// <summary>
        /// Screen position of targetPos from the last Search: x and y are pixels from the
        /// bottom-left corner, and z is the depth in front of the camera.
        /// </summary>
        public static Vector3 screenPos;
        /// <summary>
        /// Pixel offsets added to the marker position; a larger yOffset moves the marker up,
        /// because GUI y runs downward.
        /// </summary>
        public int yOffset;
        public int xOffset;

        /// <summary>
        /// Every object tagged Enemy, rebuilt every frame while in FLIR or cockpit view, so removed
        /// enemies drop out.
        /// </summary>
        public static GameObject[] mytargets;
        /// <summary>
        /// Index into mytargets; it must stay below mytargets.Length or the target lookup throws.
        /// </summary>
        public static int curtarget;

        public float camToObjZ;

        public Vector3 horizontalMin;
        public Vector3 horizontalMax;

        /// <summary>
        /// In laser mode the lock follows whatever the beam touches, instead of waiting for a
        /// tempLocked request.
        /// </summary>
        public bool Laser_only;

        /// <summary>
        /// Set while the laser-mode ray hits an object named target1, target2 or target3
        /// respectively.
        /// </summary>
        public static bool target1;
        public static bool target2;
        public static bool target3;

        /// <summary>
        /// True once an Enemy is locked; it gates firing in the missile scripts and marker drawing
        /// here.
        /// </summary>
        public static bool locked;
        public static bool lockTapped;
        /// <summary>
        /// Transform of the last Enemy hit while locked; the artillery strike drops onto it.
        /// </summary>
        public static Transform targetPos;

        /// <summary>
        /// Pending lock request, consumed within one Update; it locks only if the ray hits an Enemy
        /// that frame.
        /// </summary>
        public static bool tempLocked;

        public static Transform target = null;

        /// <summary>
        /// True while the sight ray rests on an Enemy. Outside laser mode it is refreshed only
        /// while no lock or request is pending, so it keeps its last value during a lock.
        /// </summary>
        public static bool cross_active;

        public Transform tempTarget;
        public float range = 100000f;

        /// <summary>
        /// Result of this component's latest raycast; Search reads it to set targetPos.
        /// </summary>
        public RaycastHit hit;

        /// <summary>
        /// Hides the lock GUITexture and clears locked and lockTapped; tempLocked and cross_active
        /// keep whatever their statics held.
        /// </summary>
        public void Awake()
        {
            GetComponent<GUITexture>().enabled = false;
            mytargets = GameObject.FindGameObjectsWithTag("Enemy");
            locked = false;
            lockTapped = false;
        }

        public void Update()
        {
            // Always set the target if you see mytargets.
            if (Flir_script.inFlir)
            {
                // When the list is empty, target keeps its last value.
                mytargets = GameObject.FindGameObjectsWithTag("Enemy");

                if (mytargets.Length > 0 && mytargets != null)
                {
                    target = mytargets[curtarget].transform;
                }

                if (Laser_only == false)
                {


                    // Idle sight: with no lock and no pending request, cross_active follows the
                    // ray, and a miss leaves it unchanged.
                    if (tempLocked == false && locked == false)
                    {
                        if (Physics.Raycast(FlirCamera.transform.position, FlirCamera.transform.forward, out hit) == true)
                        {
                            if (hit.collider.gameObject != null)
                            {
                                // cross_active indicates soemething is in the crosshairs.
                                if (hit.collider.gameObject.tag.CompareTo("Enemy") == 0)
                                {
                                    cross_active = true;
                                }
                                else
                                {
                                    cross_active = false;
                                }
                            }
                        }
                    }
                }
                else if (Laser_only == true && Physics.Raycast(FlirCamera.transform.position, FlirCamera.transform.forward, out hit) == true)
                {
                    // The laser-mode ray is cast every frame. The target1 check clears
                    // cross_active on a miss, but the target2 and target3 checks only set it, so a
                    // hit on any of the three leaves it true; for a hit on target2, the first
                    // block sets it false and the second sets it true.
                    if (hit.collider.gameObject.name == "target1")
                    {
                        target1 = true;
                        cross_active = true;
                    }
                    else
                    {
                        target1 = false;
                        cross_active = false;
                    }

                    if (hit.collider.gameObject.name == "target2")
                    {
                        target2 = true;
                        cross_active = true;
                    }
                    else
                    {
                        target2 = false;
                    }

                    if (hit.collider.gameObject.name == "target3")
                    {
                        target3 = true;
                        cross_active = true;
                    }
                    else
                    {
                        target3 = false;
                    }

                    // Any Enemy under the beam locks at once; anything else drops both the lock
                    // and the request. A frame where the ray hits nothing changes none of these
                    // flags.
                    if (hit.collider.gameObject.tag.CompareTo("Enemy") == 0)
                    {
                        if (locked == false)
                        {
                            locked = true;
                        }
                    }
                    else
                    {
                        locked = false;
                        tempLocked = false;
                    }
                }


                // Outside laser mode, no branch of Update clears locked once it is set.
                if (Laser_only == false)
                {
                    // The ray must hit an Enemy this frame to lock; whatever it hits, the request
                    // is cleared afterwards, so each request is tried exactly once.
                    if (tempLocked == true && locked == false)
                    {
                        if (Physics.Raycast(FlirCamera.transform.position, FlirCamera.transform.forward, out hit) == true)
                        {
                            if (hit.collider.gameObject != null)
                            {
                                if (hit.collider.gameObject.tag.CompareTo("Enemy") == 0)
                                {
                                    if (locked == false)
                                    {
                                        locked = true;
                                    }
                                }
                                else
                                {
                                    locked = false;
                                    tempLocked = false;
                                }
                            }
                        }
                        tempLocked = false;
                    }
                }
            }

            // Cockpit view repeats the normal-mode logic with FlirCockpitCamera and ignores
            // Laser_only; it runs after the FLIR block, so if both flags are true it raycasts a
            // second time in the same frame.
            if (Flir_script.inCockpit)
            {
                mytargets = GameObject.FindGameObjectsWithTag("Enemy");

                if (mytargets.Length > 0 && mytargets != null)
                {
                    target = mytargets[curtarget].transform;
                }

                if (tempLocked == false && locked == false)
                {
                    if (Physics.Raycast(FlirCockpitCamera.transform.position, FlirCockpitCamera.transform.forward, out hit) == true)
                    {
                        if (hit.collider.gameObject != null)
                        {
                            if (hit.collider.gameObject.tag.CompareTo("Enemy") == 0)
                            {
                                cross_active = true;
                            }
                            else
                            {
                                cross_active = false;
                            }
                        }
                    }
                }

                if (tempLocked == true && locked == false)
                {
                    if (Physics.Raycast(FlirCockpitCamera.transform.position, FlirCockpitCamera.transform.forward, out hit) == true)
                    {
                        if (hit.collider.gameObject != null)
                        {
                            if (hit.collider.gameObject.tag.CompareTo("Enemy") == 0)
                            {
                                if (locked == false)
                                {
                                    locked = true;
                                }
                            }
                            else
                            {
                                locked = false;
                                tempLocked = false;
                            }
                        }
                    }
                    tempLocked = false;
                }
            }
            // Search runs after the flags above are settled, so targetPos and screenPos reflect
            // this frame's lock.
            Search();
        }

        /// <summary>
        /// The cockpit marker takes priority when all its conditions hold; otherwise the FLIR
        /// marker is drawn while the map is hidden, and that branch has no pause check.
        /// </summary>
        public void OnGUI()
        {
            // draw the box
            if (Flir_script.inCockpit == true && Map_script.showMap == false && Pause_script.pauseValue == false && locked == true)
            {
                // Positive z means the target is in front of the camera, and x and y above 0 skip
                // points left of or below the screen; for screenPos (400, 300, 50) on a
                // 720-pixel-high screen with xOffset -15 and yOffset 15, the rect starts at (385,
                // 405).
                if (screenPos.x > 0 && screenPos.y > 0 && screenPos.z > 0)
                {
                    if (GUI_Hud.greenHud == true)
                    {
                        // Low resolution halves the cockpit marker from 30 to 15 pixels.
                        if (Resolution_script.lowRes == true)
                        {
                            GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset, 15, 15), aTexture, ScaleMode.ScaleToFit, true, 0);
                        }
                        else
                        {
                            GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset, 30, 30), aTexture, ScaleMode.ScaleToFit, true, 0);
                        }
                    }
                    else if (GUI_Hud.greenHud == false)
                    {
                        if (Resolution_script.lowRes == true)
                        {
                            GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset, 15, 15), bTexture, ScaleMode.ScaleToFit, true, 0);
                        }
                        else
                        {
                            GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset, 30, 30), bTexture, ScaleMode.ScaleToFit, true, 0);
                        }
                    }
                }
            }
            else if (Flir_script.inFlir == true && Map_script.showMap == false)
            {
                if (locked == true && Laser_only == false)
                {
                    if (screenPos.x > 0 && screenPos.y > 0 && screenPos.z > 0)
                    {
                        // Both HUD colors use cTexture in FLIR at 25 or 50 pixels, and laser mode
                        // below doubles that to 50 or 100.
                        if (GUI_Hud.greenHud == true)
                        {
                            if (Resolution_script.lowRes == true)
                            {
                                GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset, 25, 25), cTexture, ScaleMode.ScaleToFit, true, 0);
                            }
                            else
                            {
                                GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset, 50, 50), cTexture, ScaleMode.ScaleToFit, true, 0);
                            }
                        }
                        else
                        {
                            if (Resolution_script.lowRes == true)
                            {
                                GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset, 25, 25), cTexture, ScaleMode.ScaleToFit, true, 0);
                            }
                            else
                            {
                                GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset, 50, 50), cTexture, ScaleMode.ScaleToFit, true, 0);
                            }
                        }
                    }
                }
                else if (Laser_only == true)
                {
                    if (locked == true)
                    {
                        if (screenPos.x > 0 && screenPos.y > 0 && screenPos.z > 0)
                        {
                            if (GUI_Hud.greenHud == true)
                            {
                                if (Resolution_script.lowRes == true)
                                {
                                    GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset, 50, 50), cTexture, ScaleMode.ScaleToFit, true, 0);
                                }
                                else
                                {
                                    GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset, 100, 100), cTexture, ScaleMode.ScaleToFit, true, 0);
                                }
                            }
                            else
                            {
                                if (Resolution_script.lowRes == true)
                                {
                                    GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset, 50, 50), cTexture, ScaleMode.ScaleToFit, true, 0);
                                }
                                else
                                {
                                    GUI.DrawTexture(new Rect(screenPos.x + xOffset, Screen.height - screenPos.y - yOffset, 100, 100), cTexture, ScaleMode.ScaleToFit, true, 0);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works only while locked: it shows the GUITexture, updates targetPos from hit when the
        /// hit is an Enemy, and projects targetPos through the camera of the active view. targetPos
        /// must already be set when locked, or reading its position fails.
        /// </summary>
        public void Search()
        {
            if (locked == true)
            {
                GetComponent<GUITexture>().enabled = true;
                if (hit.collider != null && hit.collider.gameObject.tag.CompareTo("Enemy") == 0)
                {
                    targetPos = hit.collider.gameObject.transform;
                }

                // FLIR projection uses FlirCamera, while cockpit projection uses CockpitCamera
                // rather than the FlirCockpitCamera that raycasts; if both views are flagged, the
                // cockpit result is kept.
                if (Flir_script.inFlir)
                {
                    screenPos = FlirCamera.WorldToScreenPoint(targetPos.position);
                }
                if (Flir_script.inCockpit)
                {
                    screenPos = CockpitCamera.WorldToScreenPoint(targetPos.position);
                }
            }
            else
            {
                GetComponent<GUITexture>().enabled = false;
            }
        }
    }
}
