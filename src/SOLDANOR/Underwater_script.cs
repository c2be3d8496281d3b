using System;
using UnityEngine;
using UnityEngine.PostProcessing;
using System.Collections.Generic;

namespace SOLDANOR {
    // diegetic underwater effects
    [Serializable]
    public class Underwater_script: MonoBehaviour
    {
        /// <summary>
        /// Dive fog values, applied once per dive in ChangeFog.
        /// </summary>
        [Header("Nastaveni mlhy pod hladinu vody")]
        [Space(5)]
        public float fogDensity = 0.1f;
        public Color fogColor; 

        [Space(5)]
        public PostProcessingProfile underwaterPostProcessProfile;

        private float default_fogDensity;
        private Color default_fogColor; 

        public AudioSource audioUnderwater;
        private bool ponoren;

        [HideInInspector]
        public float UnderwaterBlend;
        private float underwaterTime;

        private float bubbleSpawnTimer;
        private int bubbleCount;
        private int maxBubbleCount;

        private int lastActivePlane = 100;
        /// <summary>
        /// Index into gameObjects.waterPlanes, so the list must hold at least activePlane + 1
        /// entries before the first bubble spawns.
        /// </summary>
        private int activePlane;

        public GameObjects gameObjects = new GameObjects();
        public BubbleSpawnCriteria bubbleSpawnCriteria = new BubbleSpawnCriteria();

        private AQUAS_BubbleBehaviour bubbleBehaviour;

        void Start()
        {
            // gameObjects
            gameObjects.mainCamera = GameObject.Find("main_Camera");


            //fog setup
            default_fogDensity = RenderSettings.fogDensity;
            // Scene fog is cached before any change so ChangeFog can tell whether it has been
            // altered yet, and Update can put it back above the water.
            default_fogColor = RenderSettings.fogColor;

            // Replaces any inspector-assigned audioUnderwater with the AudioSource on this object.
            audioUnderwater = GetComponent<AudioSource>();
            // gameObjects.bubble must be assigned in the inspector and carry
            // AQUAS_BubbleBehaviour, or this line throws.
            bubbleBehaviour = gameObjects.bubble.GetComponent<AQUAS_BubbleBehaviour>();
            ponoren = false;
            underwaterTime = 0f;
            bubbleSpawnTimer = 0f;
            maxBubbleCount = UnityEngine.Random.Range(bubbleSpawnCriteria.minBubbleCount, bubbleSpawnCriteria.maxBubbleCount);
        }

        public void Update()
        {
            // The dive effects run only while more_collider.underwater is true.
            if (more_collider.underwater)
            {
                UnderwaterBlend = 0f;
                // underwaterTime is seconds spent underwater and is the clock bubbleSpawnTimer is compared
                // against.
                underwaterTime += Time.deltaTime;
                ChangeFog();
                BubbleSpawner();            
            }
            else if (ponoren)
            {
                // Back above the water: the scene's fog returns, and the next dive changes it again.
                RenderSettings.fogDensity = default_fogDensity;
                RenderSettings.fogColor = default_fogColor;
                ponoren = false;
            }
        }

        private void ChangeFog()
        {
            // ponoren holds from the switch until Update clears it above the water, and fog is only
            // replaced while its density still equals the value cached in Start.
            if (ponoren == false && RenderSettings.fogDensity == default_fogDensity)
            {
                RenderSettings.fogDensity = fogDensity;
                RenderSettings.fogColor = fogColor;
                audioUnderwater.Play();
                ponoren = true;
            }
        }

        private void BubbleSpawner()
        {
            // Burst phase: while bubbleCount is below maxBubbleCount, bubbles spawn on the short
            // initial-dive timer.
            if (underwaterTime > bubbleSpawnTimer && maxBubbleCount > bubbleCount)
            {
                // Extra scale from 0 to 2 * avgScaleSummand; the default 0.15 adds up to 0.3 to
                // the prefab scale.
                float avgScale = UnityEngine.Random.Range(0, bubbleSpawnCriteria.avgScaleSummand * 2);
                // bubble pass gameObject, waterplane and average updrift
                bubbleBehaviour.mainCamera = gameObjects.mainCamera;
                // Values are set on the prefab's component before Instantiate so the clone copies
                // them.
                bubbleBehaviour.waterLevel = gameObjects.waterPlanes[activePlane].transform.position.y;
                // Updrift varies by up to 75% either way, so the default 3.0 gives 0.75 to 5.25.
                bubbleBehaviour.averageUpdrift = bubbleSpawnCriteria.averageUpdrift + UnityEngine.Random.Range(-bubbleSpawnCriteria.averageUpdrift * 0.75f, bubbleSpawnCriteria.averageUpdrift * 0.75f);

                // bubble scale change
                gameObjects.bubble.transform.localScale += new Vector3(avgScale, avgScale, avgScale);
                // bubble spawn
                Instantiate(gameObjects.bubble, new Vector3(transform.position.x + UnityEngine.Random.Range(-bubbleSpawnCriteria.maxSpawnDistance, bubbleSpawnCriteria.maxSpawnDistance), transform.position.y - 0.4f, transform.position.z + UnityEngine.Random.Range(-bubbleSpawnCriteria.maxSpawnDistance, bubbleSpawnCriteria.maxSpawnDistance)), Quaternion.identity);

                // The timer advances by an interval rather than resetting to underwaterTime, so after a long
                // frame several bubbles can follow on consecutive frames.
                bubbleSpawnTimer += UnityEngine.Random.Range(bubbleSpawnCriteria.minSpawnTimer, bubbleSpawnCriteria.maxSpawnTimer);
                bubbleCount = bubbleCount + 1;

                // bubble scale reset
                gameObjects.bubble.transform.localScale = new Vector3(bubbleSpawnCriteria.baseScale, bubbleSpawnCriteria.baseScale, bubbleSpawnCriteria.baseScale);
            }

            else if (underwaterTime > bubbleSpawnTimer && maxBubbleCount == bubbleCount)
            {
                // Long-dive phase once the count equals maxBubbleCount: same spawn, but
                // bubbleCount is no longer raised, so this branch keeps firing.
                float avgScale = UnityEngine.Random.Range(0, bubbleSpawnCriteria.avgScaleSummand * 2);
                // bubble pass gameObject, waterplane and average updrift
                bubbleBehaviour.mainCamera = gameObjects.mainCamera;
                bubbleBehaviour.waterLevel = gameObjects.waterPlanes[activePlane].transform.position.y;
                bubbleBehaviour.averageUpdrift = bubbleSpawnCriteria.averageUpdrift + UnityEngine.Random.Range(-bubbleSpawnCriteria.averageUpdrift * 0.75f, bubbleSpawnCriteria.averageUpdrift * 0.75f);

                // bubble scale change
                gameObjects.bubble.transform.localScale += new Vector3(avgScale, avgScale, avgScale);
                // bubble spawn
                Instantiate(gameObjects.bubble, new Vector3(transform.position.x + UnityEngine.Random.Range(-bubbleSpawnCriteria.maxSpawnDistance, bubbleSpawnCriteria.maxSpawnDistance), transform.position.y - 0.4f, transform.position.z + UnityEngine.Random.Range(-bubbleSpawnCriteria.maxSpawnDistance, bubbleSpawnCriteria.maxSpawnDistance)), Quaternion.identity);

                // Slower interval of 0.1 to 0.5 s by default.
                bubbleSpawnTimer += UnityEngine.Random.Range(bubbleSpawnCriteria.minSpawnTimerL, bubbleSpawnCriteria.maxSpawnTimerL);

                // bubble scale reset
                gameObjects.bubble.transform.localScale = new Vector3(bubbleSpawnCriteria.baseScale, bubbleSpawnCriteria.baseScale, bubbleSpawnCriteria.baseScale);
            }
        }
        

        /// <summary>
        /// Scene references for the inspector; mainCamera is overwritten in Start by a lookup of
        /// "main_Camera".
        /// </summary>
        [Serializable]
        public class GameObjects
        {                
            [Space(5)]
            public GameObject mainCamera;

            public GameObject bubble;

            [Space(5)]
            [Header("Set waterplanes array size = number of waterplanes")]
            public List<GameObject> waterPlanes = new List<GameObject>();
            public bool useSquaredPlanes;
        }

        /// <summary>
        /// Spawn tuning; baseScale is what the prefab scale is reset to after each spawn.
        /// </summary>
        [Serializable]
        public class BubbleSpawnCriteria
        {

            [Header("Spawn Criteria for big bubbles")]
            public int minBubbleCount = 20;
            public int maxBubbleCount = 40;


            [Space(5)]
            public float maxSpawnDistance = 1.0f;
            public float averageUpdrift = 3.0f;

            [Space(5)]
            public float baseScale = 0.06f;
            public float avgScaleSummand = 0.15f;

            [Space(5)]
            [Header("Spawn Timer for initial dive")]
            public float minSpawnTimer = 0.005f;
            public float maxSpawnTimer = 0.03f;


            [Space(5)]
            [Header("Spawn Timer for long dive")]
            public float minSpawnTimerL = 0.1f;
            public float maxSpawnTimerL = 0.5f;
        }

    }
}
