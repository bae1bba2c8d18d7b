/*
 * Runs on the game-over screen: after 1.5 seconds it shows the final score, finds its rank in the
 * high-score table, shifts lower entries down, writes the score and opens the on-screen keyboard
 * for a name. The typed name, cut to nine characters, is shown live and saved to the edited slot
 * when the keyboard closes. scores and players are parallel arrays read as sorted highest first.
 */
using UnityEngine;
using System;

public class GameOver : MonoBehaviour
{
	public exSpriteFont[] scores;
	
	public exSpriteFont[] players;
	
	public exSpriteFont textoScore;
    public exSpriteFont textoPlayerNameGameOver;
    public exSpriteFont textoScoreGameOver;
    private TouchScreenKeyboard keyboard;
    private int indexEditado;
	private bool gameOver;
	private float actualTimeToFadeIn = 0;
	private float timeToFadeInGameOver = 1.5f;
	
	// Use this for initialization
	void Start ()
	{
		gameOver = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (gameOver)
		{
			actualTimeToFadeIn += Time.deltaTime; 
		}
			
		// Entered once, since gameOver turns false and the timer stops growing.
		if (actualTimeToFadeIn >= timeToFadeInGameOver)
		{
			gameOver = false;
			actualTimeToFadeIn = 0;
            textoScoreGameOver.text = textoScore.text;
            animation.Play("FadeIn");		
			int _myScore = Int32.Parse(textoScore.text);
			
			// With scores 50, 40, 30: a 45 takes slot 1; a 40 ties and takes slot 2, below the
			// equal entry; a tie on the last slot or anything under 30 gives -1, meaning no entry.
			// Setting i to scores.Length ends the loop.
			for (int i = 0; i < scores.Length; i++)
			{
				int _score = Int32.Parse(scores[i].text);

                if (_myScore > _score)
                {
                    indexEditado = i;
                    i = scores.Length;
                }
                else if (_myScore == _score && i != scores.Length - 1)
                {
                    indexEditado = i + 1;
                    i = scores.Length;
                }
                else if (i == scores.Length - 1)
                {
                    indexEditado = -1;
                }
			}

            // Shifting from the bottom up moves each entry before it is overwritten; the last
            // entry drops off.
            if (indexEditado != scores.Length - 1 && indexEditado != -1)
            {
                for (int j = scores.Length-1; j > indexEditado; j--)
                {
                    scores[j].text = scores[j - 1].text;
                    scores[j].GetComponent<GetScorePlayer>().SalvarScore();


                    players[j].text = players[j - 1].text;
                    players[j].GetComponent<GetPlayerName>().SalvarPlayer();
                }
                
                scores[indexEditado].text = _myScore.ToString();
                scores[indexEditado].GetComponent<GetScorePlayer>().SalvarScore();
                keyboard = TouchScreenKeyboard.Open("Player");
            }
            else if (indexEditado == scores.Length - 1)
            {
                scores[indexEditado].text = _myScore.ToString();
                scores[indexEditado].GetComponent<GetScorePlayer>().SalvarScore();
                keyboard = TouchScreenKeyboard.Open("Player");
            }

		}
        if (keyboard != null && keyboard.active)
        {
            if (keyboard.text.Length < 9)
            {
                textoPlayerNameGameOver.text = keyboard.text;
            }
            else
            {
                textoPlayerNameGameOver.text = keyboard.text.Substring(0, 9);
            }
        }

        if (keyboard != null && keyboard.done)
        {
            // Saves the displayed text, which is already cut to at most nine characters.
            players[indexEditado].text = textoPlayerNameGameOver.text;
            players[indexEditado].GetComponent<GetPlayerName>().SalvarPlayer();
        }
	}
}
