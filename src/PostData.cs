/*
 * Holds the form fields, all strings, that ButtonSendResults_Click posts to create a game.
 */
namespace NHL95_ScoreCollector
{
    public class PostData
    {
        public string player1 { get; set; }
        public string player2 { get; set; }
        public string goals1 { get; set; }
        public string goals2 { get; set; }
        public string overtime { get; set; }
        public string tournament { get; set; }
        public string phase { get; set; }
    }
}
