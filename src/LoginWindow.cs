using UnityEngine;

public class LoginWindow : MonoBehaviour
{
    // The social network the login window signs in to.
    public static string socialnetwork;
}
