/*
 * Keeps the current user and two friend lists in static fields shared app-wide, with the last
 * awakened instance in a static field; the check methods test each entry with isNullOrEmpty, and
 * the lookup searches only installed friends.
 */
using UnityEngine;
using System.Collections.Generic;

public class FBData : MonoBehaviour {

		public static FBData ins;
		public static User user = new User ();
		public static List<User> Friends_installed = new List<User>();
		public static List<User> Friends_invitable = new List<User>();

		void Awake(){
			ins = this;
			if (user == null) {
				user = new User ();
			}
			// Each Awake clears the installed list; the invitable list is kept.
			Friends_installed = new List<User> ();
				
		}

		// Use this for initialization
		void Start () {
		}
		
		public bool userInited(){
			return !user.isNullOrEmpty();
		}

		public bool friends_installedInited(){
			// An empty list counts as initialized.
			bool inited = true;
			foreach (User user in Friends_installed) {
					if (user.isNullOrEmpty()){
						inited = false;
						break;
					}
			}

			return inited;
		}

		public bool friends_invitableInited(){
			bool inited = true;
			foreach (User user in Friends_invitable) {
					if (user.isNullOrEmpty()){
						inited = false;
						break;
					}
			}
					
					return inited;
		}

		public User getUserById(string id){
			// Stays null when no installed friend has a matching id.
			User user = null;
			foreach (User _user in Friends_installed) {
				if (_user.id.Equals (id)) {
					user = _user;
					break;
				}
			}
			return user;
		}
		
}
