/*
 * Keeps a set of objects that persist across scene loads visible in only one scene. The content
 * starts hidden, and on every scene load it is shown if the build index matches the chosen level
 * and hidden otherwise.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class WelrinorSceneActivator : MonoBehaviour
{
    public enum LevelEnum
    {
        MENU,
        MAP,
        GAME
    }
    public LevelEnum myLevel;

    public GameObject[] content;

    private void Awake()
    {
        if (content.Length == 0)
            WelrinorLog.Error(gameObject.name + " : Please initialized content ");

        DontDestroyOnLoad(gameObject);

        // Removing the handler first stops it from being registered twice on this instance.
        SceneManager.sceneLoaded -= OnLevelWasLoadedNew;
        SceneManager.sceneLoaded += OnLevelWasLoadedNew;

        Show(false);
    }

    private void OnDestroy()
    {
        SceneManager.sceneLoaded -= OnLevelWasLoadedNew;
    }

    void OnLevelWasLoadedNew(Scene scene, LoadSceneMode mode)
    {
        Show(scene.buildIndex == GetLevelNum(myLevel));
    }

    void Show(bool val)
    {
        foreach (var item in content)
        {
            if (item != null)
                item.SetActive(val);
        }
    }

    /// <summary>
    /// For example, MAP gives build index 3, so MAP content shows only while scene 3 is loaded.
    /// </summary>
    int GetLevelNum(LevelEnum level)
    {
        if (level == LevelEnum.MENU)
            return 2;
        else if (level == LevelEnum.MAP)
            return 3;
        else if (level == LevelEnum.GAME)
            return 4;

        // Values outside the enum give -1.
        return -1;

    }

}
