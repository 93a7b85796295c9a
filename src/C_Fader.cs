/*
 * Fades a sprite in and then back out. Either f_Start overload activates the object and resets
 * alpha to 0. Update raises alpha by 1.81 per second until it exceeds 1, which takes about 0.55 s.
 * At that point it calls the girl's task or new-thing method according to m_taskForOpen, then
 * lowers alpha again. The object deactivates once alpha reaches 0.
 */
using UnityEngine;
using Ralvoro.Service;

public class C_Fader : MonoBehaviour
{
    /// <summary>
    /// Values for m_taskForOpen; any other value fades without calling the girl.
    /// </summary>
    public static int TASK_TASK = 0, TASK_NEW_THING = 1;

    public SpriteRenderer m_spRen;
    public Girl mc_girl;

    private GameObject m_objParent;
    private string m_funName;
    private bool m_isOn;
    private float m_step;
    private int m_taskForOpen;

    private float m_speed = 1.81f;

    void Update() {
        if (m_isOn) {
            m_step += Time.deltaTime * m_speed;
            m_spRen.color = new Color(m_spRen.color.r, m_spRen.color.g, m_spRen.color.b, m_step);
            if (m_step > 1f) {

                if (m_taskForOpen == TASK_TASK)
                {
                    mc_girl.f_turnOnTask();
                }
                else if (m_taskForOpen == TASK_NEW_THING) {
                    mc_girl.f_turnOnNewThing();
                }

                m_isOn = false;
            }
        } else {
            // Fading out starts just above 1, so the sprite takes about another 0.55 s to become
            // fully transparent.
            m_step -= Time.deltaTime * m_speed;
            m_spRen.color = new Color(m_spRen.color.r, m_spRen.color.g, m_spRen.color.b, m_step);
            if (m_step <= 0f) {
                gameObject.SetActive(false);
            }
        }
    }

    public void f_Start(GameObject _objParent, string _funName) {
        m_objParent = _objParent;
        m_funName = _funName;
        m_step = 0f;
        m_isOn = true;
        gameObject.SetActive(true);
    }

    public void f_Start(int task)
    {
        m_taskForOpen = task;
        m_step = 0f;
        m_isOn = true;
        gameObject.SetActive(true);
    }
}
