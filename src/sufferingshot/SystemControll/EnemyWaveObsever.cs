/*
 * Groups enemies by wave so that a whole wave's behaviour can be switched on or ended with one
 * call. It also registers every enemy with the shared StageUpdateObsever found on the object
 * tagged "GameController". At Start, each wave parent's children are read once. Their GameObjects
 * and EnemyCore components go into per-wave lists whose index matches the wave's index in waveObj,
 * while each child's EnemyCore and EnemyMover are written into the shared controller's arrays.
 * StartEnemyWaveOperation and StopEnemyWaveOperation only index into those stored lists, so they
 * must be called after Start has run.
 */
using System.Collections.Generic;
using UnityEngine;
using sufferingshot.StageEnemy;
namespace sufferingshot.SystemControll
{
    /// <summary>
    /// 敵モードの行動制御を開始するウェーブ単位で指定して開始させる
    /// </summary>
    public class EnemyWaveObsever : MonoBehaviour
    {
        /// <summary>
        /// 敵Obj+をリストして格納している
        /// </summary>
        private List<List<GameObject>> enemyObj = new List<List<GameObject>>(); 
        /// <summary>
        ///  WaveObj内に存在するObjから敵Objを検索し敵ObjからEnemyCoreを取得し、リストに格納する
        /// </summary>
        [SerializeField]
        List<List<EnemyCore>> enemyCores = new List<List<EnemyCore>>();
        /// <summary>
        /// 各ウェーブの親Obj。子として各敵Objを持つ
        /// 敵ObjをenemyObj、敵ObjのEnemyCoreをenemyCoresにウェーブ単位で格納する
        /// </summary>
        [SerializeField]
        private GameObject[] waveObj;
        private void Start()
        {
            // Until this has run, enemyCores is empty and any wave call would index out of range.
            EnemyWaveDataSet();
        }
        /// <summary>
        /// 指定したウェーブの開始
        /// </summary>
        /// <param name="id">指定したウェーブの番号</param>
        public void StartEnemyWaveOperation(int id)
        {
            /*
             * waveObjからChildCount（子の個数）を取得しループする
             * ループ内で指定したウェーブの行動モードをオンにする
             */
            for (int i = 0; i < waveObj[id].transform.childCount; i++)
            {
                
                // Index i walks the list built at Start, so the wave's current child count has to
                // equal the number of cores captured then. EnemyMoveSet(true) turns each enemy's
                // behaviour on.
                enemyCores[id][i].EnemyMoveSet(true);
            }
        }
        /// <summary>
        /// 指定したウェーブの停止
        /// </summary>
        /// <param name="id">指定したウェーブの番号</param>
        public void StopEnemyWaveOperation(int id)
        {
            /*
             * waveObjからChildCount（子の個数）を取得しループする
             * ループ内で指定したウェーブの行動モードをオフにする
             */
            for (int i = 0; i < waveObj[id].transform.childCount; i++)
            {
                // This is the same walk as the start method, but each core receives
                // EnemyWaveEndSet. With id 1 and three children, cores 0, 1 and 2 of wave 1 are
                // ended.
                enemyCores[id][i].EnemyWaveEndSet();
            }
        }
        /// <summary>
        /// 各敵のデータを格納
        /// </summary>
        private void EnemyWaveDataSet()
        {
            // The shared controller is looked up once through the "GameController" tag. If no
            // object carries that tag, the chained GetComponent throws before any wave is stored.
            StageUpdateObsever stageUpdate = GameObject.FindGameObjectWithTag("GameController").GetComponent<StageUpdateObsever>();
            //waveObj.lengthをループ（今回はウェーブの個数）
            for (int i = 0; i < waveObj.Length; i++)
            {
                /*
                 * waveObj.yransform.GetChild(i).gameObjrct→WaveObj[i]のそれぞれの敵obj
                 * waveObj[i].transform.GetChild(i).gameObject.GetComponent<EnemyCore>()→WaveObj[i]のそれぞれの敵ObjのEnemyCoreコンポーネント
                 * 
                 * waveObj[i].childCount→WaveObj[i]の子の個数を取得（ここでは他の項目で指定したので、敵の個数）
                 * 
                 * enemyObj.Add(List)→WaveObj[i]の各敵ObjをenemyObjの各リストに格納
                 * enemyCores.Add(List)→WaveObj[i]の各敵ObjをenemyCoresの各リストに格納
                 */
                
                List<GameObject> objs = new List<GameObject>();
                // One pair of lists is made per wave, so enemyObj[i] and enemyCores[i] match
                // waveObj[i] child for child.
                List<EnemyCore> cores = new List<EnemyCore>();
                for (int j = 0; j < waveObj[i].transform.childCount; j++)
                {
                    // GetChild(j) follows hierarchy order, so list position j is the j-th child of
                    // the wave parent.
                    objs.Add(waveObj[i].transform.GetChild(j).gameObject);
                    cores.Add(waveObj[i].transform.GetChild(j).gameObject.GetComponent<EnemyCore>());
                    
                    // oldLength is the current length; it is used only when no empty slot is found
                    // and the array has to grow.
                    int oldLength = stageUpdate.EnemyCores.Length;
                    // The first null slot in the shared array is reused before the array grows.
                    // For example, [a, null, b] puts the new core at index 1, while [a, b, c]
                    // falls through to the resize.
                    if ( System.Array.IndexOf( stageUpdate.EnemyCores, null ) > -1 )
                        stageUpdate.EnemyCores[ System.Array.IndexOf( stageUpdate.EnemyCores, null ) ] = waveObj[i].transform.GetChild(j).gameObject.GetComponent<EnemyCore>();
                    else
                    {
                        // Growing by exactly one turns length 3 into 4 and puts the core at index
                        // 3, the new last slot.
                        System.Array.Resize( ref stageUpdate.EnemyCores, oldLength + 1 );
                        stageUpdate.EnemyCores[ stageUpdate.EnemyCores.Length - 1 ] = waveObj[i].transform.GetChild(j).gameObject.GetComponent<EnemyCore>();
                    }
                        
                    oldLength = stageUpdate.EnemyMove.Length;
                    // The mover from the same child goes through the same fill-or-grow rule in the
                    // separate EnemyMove array. A child without an EnemyMover stores null here.
                    if ( System.Array.IndexOf( stageUpdate.EnemyMove, null ) > -1 )
                        stageUpdate.EnemyMove[ System.Array.IndexOf( stageUpdate.EnemyMove, null ) ] = waveObj[i].transform.GetChild(j).gameObject.GetComponent<EnemyMover>();
                    else
                    {
                        System.Array.Resize( ref stageUpdate.EnemyMove, oldLength + 1 );
                        stageUpdate.EnemyMove[ stageUpdate.EnemyMove.Length - 1 ] = waveObj[i].transform.GetChild(j).gameObject.GetComponent<EnemyMover>();
                    }
                        
                }
                
                // Lists are appended in wave order, so wave i lands at index i only because both
                // outer lists start empty and are filled once.
                enemyObj.Add(objs);
                enemyCores.Add(cores);
                
                
            }
        }
    }
}
