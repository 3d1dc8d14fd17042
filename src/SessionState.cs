/*
 * Keeps session values in static fields shared across the process: a list of playlist strings, a
 * current user and a secret string. The static constructor hands a new list to PlayListsSetter,
 * and the two strings start null.
 */
using System;
using System.Collections.Generic;

namespace App
{
    static class SessionState
    {
        static List<String> playLists;
        static String currentUser;
        static String currentSecret;
        static SessionState()
        {
            PlayListsSetter.Call(StringListFactory.Call());
        }
        internal static List<String> PlayLists
        {
            get { return playLists; }
            set { playLists = value; }
        }
        internal static String CurrentUser
        {
            get { return currentUser; }
            set { currentUser = value; }
        }
        internal static String CurrentSecret
        {
            get { return currentSecret; }
            set { currentSecret = value; }
        }
    }
}
