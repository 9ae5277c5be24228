/*
 * Each frame, sets the attached Text to show GM.instance.char_bomb as one star per bomb, for
 * counts from 1 to 6.
 */
using UnityEngine;
using UnityEngine.UI;
public class bomb_NUM : MonoBehaviour {
  private Text bomb_num;
  void Start () {
    bomb_num = GetComponent<Text>();
  }
  void Update () {
    switch( GM.instance.char_bomb) {
      case 1:
        bomb_num.text = "BOMB   ★" ;
        break;
      case 2:
        bomb_num.text = "BOMB   ★★" ;
        break;
      case 3:
        bomb_num.text = "BOMB   ★★★" ;
        break;
      case 4:
        bomb_num.text = "BOMB   ★★★★" ;
        break;
      case 5:
        bomb_num.text = "BOMB   ★★★★★" ;
        break;
      case 6:
        bomb_num.text = "BOMB   ★★★★★★" ;
        break;
      // Zero, negative or counts above 6 show the label with no stars.
      default:
        bomb_num.text = "BOMB   " ;
        break;
    }
  }
}
