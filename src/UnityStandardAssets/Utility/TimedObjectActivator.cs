/*
 * Schedules actions on GameObjects from a serialized list as soon as the component awakes. Each
 * entry activates, deactivates or destroys its target, or reloads a scene, after its own delay.
 * Activate, Deactivate and ReloadLevel run as coroutines that wait the delay first, while Destroy
 * passes the delay straight to Object.Destroy. All entries start together in Awake, so each delay
 * counts from that moment rather than from the previous entry.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.SceneManagement;

namespace UnityStandardAssets.Utility
{
    public class TimedObjectActivator : MonoBehaviour
    {
        public enum Action
        {
            Activate,
            Deactivate,
            Destroy,
            ReloadLevel,
            Call
        }

        [Serializable]
        public class Entry
        {
            public GameObject target; // the game object to target
            public Action action; // the action to perform
            public float delay; // the delay after which to perform the action
        }

        [Serializable]
        public class Entries
        {
            public Entry[] entries; // the entries to perform
        }

        public Entries entries = new Entries();

        private void Awake()
        {
            foreach (var entry in entries.entries)
            {
                switch (entry.action)
                {
                    case Action.Activate:
                        StartCoroutine(Activate(entry));
                        break;

                    case Action.Deactivate:
                        StartCoroutine(Deactivate(entry));
                        break;

                    case Action.Destroy:
                        // Destroy's second argument delays the removal by that many seconds, so no
                        // coroutine is needed.
                        Destroy(entry.target, entry.delay);
                        break;

                    case Action.ReloadLevel:
                        StartCoroutine(ReloadLevel(entry));
                        break;
                }
            }
        }

        private IEnumerator Activate(Entry entry)
        {
            yield return new WaitForSeconds(entry.delay);
            entry.target.SetActive(true);
        }

        private IEnumerator Deactivate(Entry entry)
        {
            yield return new WaitForSeconds(entry.delay);
            entry.target.SetActive(false);
        }

        private IEnumerator ReloadLevel(Entry entry)
        {
            yield return new WaitForSeconds(entry.delay);
            // Loads whichever scene sits at index 0 of the currently loaded scenes, not a fixed
            // build index.
            SceneManager.LoadScene(SceneManager.GetSceneAt(0).name);
        }
    }
}
