using UnityEngine.UI;
using UnityEngine;

public class sendAmount : MonoBehaviour
{
    InputField text;
    public tradeItems trade;

    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<InputField>();
    }

    public void send()
    {
        trade.setAmount(text.text);
    }
}
