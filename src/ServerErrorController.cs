/*
 * Provides a static method that takes a web-service status and returns without doing anything.
 */
using UnityEngine;
using UnityEngine.UI;

public class ServerErrorController {
    
    public static void ShowServerError(WebServiceStatus.Status status) {

    }
}
