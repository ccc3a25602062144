using BepInEx;
using HarmonyLib;
using Oc;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace QuickBreak
{
    [BepInPlugin("com.example.QuickBreak", "Quick Break", "1.0.0.0")]
    public class QuickBreak : BaseUnityPlugin
    {
        void Awake()
        {
            UnityEngine.Debug.Log("[QuickBreak] Quick Break Loaded. Made by Sample Author");
        }
        void Update()
        {
            // The timer counts frames, not seconds: it advances 0.05 per frame, so a scan runs
            // about every 21 frames.
            if (updateTimer < 1f)
            {
                updateTimer += 0.05f;
            }
            else
            {
                updateTimer = 0;
                // An exception ends the scan early. Objects not yet in the list are picked up on
                // the next scan.
                try
                {
                    var staticObjs = FindObjectsOfType<OcStaticObj>();
                    foreach (OcStaticObj obj in staticObjs)
                    {
                        // Tracking changed objects keeps each one from being cut again on every
                        // scan.
                        if (obj.gameObject.activeSelf && !changed.Contains(obj))
                        {
                            OcHealth health = (OcHealth)AccessTools.Field(typeof(OcStaticObj), "_Health").GetValue(obj);
                            health.SetMaxHealth(health.MaxHP / 4, false);
                            UnityEngine.Debug.Log($"[QuickBreak]({obj.transform.position.x}, {obj.transform.position.y}) A {obj.StaticObjType}'s health is reduced from {health.MaxHP * 4} to {health.MaxHP}");
                            changed.Add(obj);
                        }
                    }
                    // Remove Obj destroyed
                    foreach (OcStaticObj obj in this.changed.ToList())
                    {
                        // Destroyed Unity objects compare equal to null here.
                        if ((obj == null) || (!obj.gameObject.activeSelf))
                        {
                            changed.Remove(obj);
                        }
                    }
                }
                catch (Exception)
                {

                }
            }

        }
        List<OcStaticObj> changed = new List<OcStaticObj>();
        float updateTimer = 0;
    }
}
