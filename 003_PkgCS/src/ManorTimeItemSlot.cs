/*
 * Holds one appointment time per slot, set to the creation moment until SetAppointmentTime
 * replaces it.
 */
using UnityEngine;

public class ManorTimeItemSlot : MonoBehaviour
{

    public void SetAppointmentTime(System.DateTime dt)
    {
        _appointmentTime = dt;
    }

    public System.DateTime GetAppointmentTime()
    {
        return _appointmentTime;
    }

    private System.DateTime _appointmentTime = System.DateTime.Now;

}
