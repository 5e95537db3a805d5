// Stores a very simple high score and associates it with a user id from Facebook
public class HighScore
{
    // Facebook user id
    public string UserId;
    // Facebook user name
    public string UserName;
    // Game specific score value
    public int Score;

    public HighScore()
    {
    }

    public HighScore(string userId, string userName, int score)
    {
        UserId = userId;
        UserName = userName;
        Score = score;
    }

    public override string ToString()
    {
        // Example: id "u1", name "p1", score 7 gives "HighScore: u1, p1: 7".
        return "HighScore: " + UserId + ", " + UserName + ": " + Score;
    }
}
