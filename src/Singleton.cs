using UnityEngine;

//T 에 상관없는 값이 들어오는것을 방지하려면 아래와 같이 writing
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    /// <summary>
    /// Cached on first access. It stays non-null until the found object is destroyed, after which
    /// Unity's == null check triggers a new search.
    /// </summary>
    protected static T instance;

    //GetInstance을 new 해주지 않고 곧바로 쓸수 있도록 프로퍼티로 만듬 
    static Singleton() //Singleton but싱글톤이 만들어질때 작동하는 함수
    {
    }
    /// <summary>
    /// Lazy lookup of the scene's first object of type T. It returns null, and logs a message, when
    /// none exists, so callers must check the result.
    /// </summary>
    public static T GetInstance
    {
        get
        {
            //값이 들어오지 않은것이 확인되면 값을 넣어줌
            if (instance == null)
            {
                // FindObjectOfType scans the scene, so its cost is paid only when the cache is
                // empty.
                instance = FindObjectOfType(typeof(T)) as T;
                //T형식으로 instance에 불러옴

                //인스턴스가 값이 제대로 들어왔는지 확인하기 위함
                if (instance == null)
                {
                    Debug.Log("Nothing" + typeof(T).ToString());
                    return null;
                }
            }

            return instance;
        }
    }

}
