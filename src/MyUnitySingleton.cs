using UnityEngine;

public class MyUnitySingleton : MonoBehaviour
{
    private static MyUnitySingleton instance = null;

    // 이 컴포넌트가 씬에 존재 하는지 확인하는 프로퍼티
    public static MyUnitySingleton Instance
    {
        get { return instance; }
    }

    // 이 스크립트는 장면이 변경 되어도 파괴 되어서는 안된다.
    private void Awake()
    {
        // A later copy, such as one in a newly loaded scene, destroys itself and keeps the first.
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        else
        {
            instance = this;
        }        

        DontDestroyOnLoad(this.gameObject);
    }
}
