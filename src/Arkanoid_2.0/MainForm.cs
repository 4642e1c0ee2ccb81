/*
 * Runs a brick-breaking game on Windows Forms controls, where buttons stand in for the bricks,
 * ball, paddle, falling bonus and rockets. Clicking the title picture builds a 10-by-5 brick grid
 * and starts gameTimer. Each 16 ms tick of gameTimer moves the ball, handles wall, paddle and
 * brick hits, advances rockets and checks for a win. Every third broken brick may drop one bonus,
 * which bonusTimer animates; catching it applies an effect that bonusTimeTimer reverts after 6 s
 * through RemoveBonuses. Ball velocity, paddle length, lives and the active bonus type are fields
 * shared by these handlers, which all run on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Arkanoid_2._0
{
    public partial class MainForm : Form
    {
        Random random = new Random();
        private Button[] guns = new Button[2];
        private List<Button> bulletsList = new List<Button>();

        private Button bonus = new Button();
        private string bonusType = "";
        private string[] bonusTypes = new string[4];
        /// <summary>
        /// Ball velocity in pixels per game tick. Each axis only ever holds -2, 0 or 2, and both
        /// are 0 while the ball rests on the paddle waiting for a click.
        /// </summary>
        private int ballXR = -2;
        private int ballYR = 0;
        private int health = 3;
        /// <summary>
        /// Counts bricks broken since the last bonus chance or miss. Rockets also add to it, so
        /// MoveBall checks with &gt;= 3 rather than == 3.
        /// </summary>
        private int brickBreakCount = 0;
        /// <summary>
        /// Paddle width that bonuses scale and restore; it starts equal to the designer width of
        /// the platform.
        /// </summary>
        private int boardLength = 102;
        private bool isFireBall = false;
        private bool isRockets = false;
        /// <summary>
        /// Filled by headpiece_Click. gameTimer_Tick and MoveBall read every cell, so the timer
        /// must not run before the grid exists.
        /// </summary>
        Button[,] bricks = new Button[10, 5];

        public MainForm()
        {
            InitializeComponent();
            // Adds a single reusable bonus button, hidden; AddBonus later recolours and moves it
            // rather than creating a new one.
            CreateBonus();

            for (int i = 0; i < guns.Length; i++)
            {
                guns[i] = new Button();
            }

            bonusTypes[0] = "SmallBoard";
            bonusTypes[1] = "BigBoard";
            bonusTypes[2] = "FireBall";
            bonusTypes[3] = "Rockets";
        }
        
        private void gameTimer_Tick(object sender, EventArgs e)
        {
            MoveBall();

            // This is evaluated before rockets move in this tick, so a last brick destroyed by a
            // rocket counts as a win on the next tick.
            Boolean isGameFinished = true;
            for (int i = 0; i < bricks.GetLength(0); i++)
            {
                for (int j = 0; j < bricks.GetLength(1); j++)
                {
                    if (bricks[i, j].Visible) { isGameFinished = false; }
                }
            }

            if (isRockets)
            {
                for (int i = 0; i < bulletsList.Count; i++)
                {
                    if (bulletsList[i].Visible)
                    {
                        bulletsList[i].Top -= 3;

                        for (int j = 0; j < bricks.GetLength(0); j++)
                        {
                            for (int k = 0; k < bricks.GetLength(1); k++)
                            {
                                if (bricks[j, k].Visible)
                                {
                                    // A hit means the top edge lies inside the brick, excluding
                                    // its lowest 6 px, and the left edge lies strictly between its
                                    // sides. For a 23 px brick at Top 20, that means Top must be
                                    // in 21..36.
                                    if (bulletsList[i].Top < bricks[j, k].Top + bricks[j, k].Height - 6 && bulletsList[i].Left > bricks[j, k].Left &&
                                        bulletsList[i].Left < bricks[j, k].Left + bricks[j, k].Width && bulletsList[i].Top > bricks[j, k].Top)
                                    {
                                        bricks[j, k].Visible = false;
                                        bulletsList[i].Visible = false;
                                        brickBreakCount++;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (isGameFinished) { YouWin(); }
        }

        private void MoveBall()
        {
            ball.Left += ballXR;
            ball.Top += ballYR;

            // Each bounce only sets the sign of one axis. The right limit keeps two ball widths of
            // margin from the form's outer width.
            if (ball.Left < 0) ballXR = 2;
            if (ball.Left > this.Width - ball.Width * 2) ballXR = -2;
            if (ball.Top < 0) ballYR = 2;

            // Paddle bounce needs the ball top past platform top minus height plus 6, with the
            // left edge over the paddle. With the designer values (Top 272, Height 20), the ball
            // top must exceed 258.
            if (ball.Top > platform.Top - platform.Height + 6 && ball.Left > platform.Left &&
                ball.Left < platform.Left + platform.Width)
            {
                // Skipped while the launch message is shown, so a ball parked on the paddle is not
                // sent upward before the player clicks.
                if (!messageLbl.Visible) { ballYR = -2; }
            }

            // The ball fell below the paddle: cancel any bonus, lose a life, park the ball on the
            // paddle and re-enable it so that platform_Click relaunches play.
            if (ball.Top > this.Height - ball.Height * 3)
            {
                brickBreakCount = 0;
                // Passing true also hides a bonus that is still falling. The paddle width is
                // restored here, before the ball and guns are placed using it.
                RemoveBonuses(true);
                ballXR = 0;
                ballYR = 0;
                health--;

                ball.Left = platform.Left + platform.Width / 2;
                ball.Top = platform.Top - platform.Height + 6;
                platform.Enabled = true;
                messageLbl.Visible = true;
                rightBtn.Visible = false;
                leftBtn.Visible = false;
                platform.Left = 162;

                guns[0].Left = 162;
                guns[1].Left = 162 + platform.Width - guns[1].Width;
                ball.Left = 162 + platform.Width / 2;

                // Life bars disappear from the right: at 2 lives health3 hides, at 1 health2
                // hides, and GameOver hides health1.
                if (health == 0)
                {
                    GameOver();
                }
                else if (health == 2)
                {
                    health3.Visible = false;
                }
                else if (health == 1)
                {
                    health2.Visible = false;
                }
            }

            for (int i = 0; i < bricks.GetLength(0); i++)
            {
                for (int j = 0; j < bricks.GetLength(1); j++)
                {
                    if (bricks[i, j].Visible)
                    {
                        if (ball.Top < bricks[i, j].Top + bricks[i, j].Height - 6 && ball.Left > bricks[i, j].Left && 
                            ball.Left < bricks[i, j].Left + bricks[i, j].Width && ball.Top > bricks[i, j].Top)
                        {
                            bricks[i, j].Visible = false;
                            // A fire ball passes through bricks without changing vertical
                            // direction.
                            if (!isFireBall)
                            {
                                if (ballYR == 2) { ballYR = -2; }
                                else { ballYR = 2; }
                            }
                            brickBreakCount++;
                            if (brickBreakCount >= 3) {
                                // Only one bonus exists at a time. None spawns while one is
                                // falling or active, which keeps bonusType matching the effect
                                // RemoveBonuses must undo; the counter resets either way.
                                if (!bonus.Visible && !bonusTimeTimer.Enabled) { AddBonus(bricks[i, j].Left, bricks[i, j].Top); }
                                brickBreakCount = 0;
                            }
                        }
                    }
                }
            }
        }

        private void platform_Click(object sender, EventArgs e)
        {
            ballXR = 2;
            ballYR = -2;
            // Disabling the paddle ignores further clicks until a miss re-enables it.
            platform.Enabled = false;
            messageLbl.Visible = false;
            rightBtn.Visible = true;
            leftBtn.Visible = true;
        }

        private void GameOver()
        {
            ball.Visible = false;
            platform.Enabled = false;
            messageLbl.Visible = true;
            messageLbl.Text = "Game Over";
            messageLbl.ForeColor = Color.Red;
            messageLbl.Left = 115;
            health1.Visible = false;
        }

        private void YouWin()
        {
            ball.Visible = false;
            platform.Enabled = false;
            messageLbl.Visible = true;
            messageLbl.Text = "You Win";
            messageLbl.ForeColor = Color.Green;
            messageLbl.Left = 140;
            // Only a win stops gameTimer; after GameOver it keeps ticking with the ball hidden and
            // at zero velocity.
            gameTimer.Enabled = false;
        }

        private void headpiece_Click(object sender, EventArgs e)
        {
            headpiece.Visible = false;
            rightBtn.Visible = true;
            leftBtn.Visible = true;
            platform.Visible = true;
            ball.Visible = true;
            health1.Visible = true;
            health2.Visible = true;
            health3.Visible = true;

            for (int i = 0; i < bricks.GetLength(0); i++)
            {
                for (int j = 0; j < bricks.GetLength(1); j++)
                {
                    Button button = new Button();
                    button.Text = "";
                    button.BackColor = Color.FromArgb(random.Next(256), random.Next(256), random.Next(256));
                    button.Height = 23;
                    // Each brick is a tenth of the form's outer width, placed in columns by i and
                    // rows by j from y = 20, below the life bars.
                    button.Width = this.Width / 10;
                    button.Enabled = false;
                    button.Left = i * button.Width;
                    button.Top = 20 + j * button.Height;
                    bricks[i, j] = button;
                    this.Controls.Add(button);
                }
            }

            gameTimer.Enabled = true;
        }

        private void rightBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // Each press moves the paddle and guns 15 px. The move is refused once the paddle's
            // right edge is within 15 px of the form's outer width.
            if (!(platform.Left >= this.Width - platform.Width - 15))
            {
                platform.Left += 15;

                for (int i = 0; i < guns.Length; i++)
                {
                    guns[i].Left += 15;
                }
            }
        }

        private void leftBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // Stops once Left is 15 or less, so the leftmost position depends on the starting
            // point; from 162 it stops at 12 after ten presses.
            if (!(platform.Left <= 15))
            {
                platform.Left -= 15;

                for (int i = 0; i < guns.Length; i++)
                {
                    guns[i].Left -= 15;
                }
            }
   
        }

        private void CreateBonus()
        {
            bonus.Text = "";
            bonus.Height = 15;
            bonus.Width = 20;
            bonus.Enabled = false;
            bonus.Visible = false;
            this.Controls.Add(bonus);
        }

        private void AddBonus(int x, int y)
        {
            // bonusType keeps this choice until the next bonus. bonusTimer_Tick and RemoveBonuses
            // both switch on it to apply and to undo the effect.
            bonusType = bonusTypes[random.Next(bonusTypes.Length)];

            switch (bonusType)
            {
                case "SmallBoard":
                    bonus.BackColor = Color.Red;
                    break;
                case "BigBoard":
                    bonus.BackColor = Color.Green;
                    break;
                case "FireBall":
                    bonus.BackColor = Color.Yellow;
                    break;
                case "Rockets":
                    bonus.BackColor = Color.Purple;
                    break;
            }

            bonus.Left = x;
            bonus.Top = y;
            bonus.Visible = true;
            bonusTimer.Enabled = true;
        }

        private void bonusTimer_Tick(object sender, EventArgs e)
        {
            bonus.Top += 3;

            if (bonus.Top > platform.Top + platform.Height)
            {
                bonusTimer.Enabled = false;
                bonus.Visible = false;
            }

            // Catching uses the same test the ball uses against the paddle.
            if (bonus.Top > platform.Top - platform.Height + 6 && bonus.Left > platform.Left &&
                bonus.Left < platform.Left + platform.Width)
            {
                switch (bonusType)
                {
                    case "SmallBoard":
                        // Uses integer division, e.g. 102 / 3 = 34; RemoveBonuses multiplies back
                        // by 3, giving 102 again.
                        boardLength /= 3;
                        break;
                    case "BigBoard":
                        boardLength *= 2;
                        break;
                    case "FireBall":
                        isFireBall = true;
                        ball.BackColor = Color.Yellow;
                        break;
                    case "Rockets":
                        isRockets = true;
                        createGuns();
                        rocketsTimer.Enabled = true;
                        break;
                }

                platform.Width = boardLength;
                bonus.Visible = false;
                bonusTimer.Enabled = false;
                // Starts the 6 s countdown whose tick reverts this effect. Its Enabled flag also
                // marks a bonus as active.
                bonusTimeTimer.Enabled = true;
            }
        }

        private void bonusTimeTimer_Tick(object sender, EventArgs e)
        {
            RemoveBonuses(false);
        }

        private void RemoveBonuses(Boolean isHide)
        {
            if (isHide)
            {
                bonusTimer.Enabled = false;
                bonus.Visible = false;
            }
            // With no active bonus there is nothing to undo, so a miss then only hides a falling
            // bonus.
            if (!bonusTimeTimer.Enabled) { return; }
            switch (bonusType)
            {
                case "SmallBoard":
                    boardLength *= 3;
                    break;
                case "BigBoard":
                    boardLength /= 2;
                    break;
                case "FireBall":
                    isFireBall = false;
                    ball.BackColor = Color.Red;
                    break;
                case "Rockets":
                    rocketsTimer.Enabled = false;
                    for (int i = 0; i < guns.Length; i++)
                    {
                        guns[i].Visible = false;
                    }
                    break;
            }

            platform.Width = boardLength;
            bonusTimeTimer.Enabled = false;
        }

        private void createGuns()
        {
            for (int i = 0; i < guns.Length; i++)
            {
                guns[i].Text = "";
                guns[i].BackColor = platform.BackColor;
                guns[i].Width = 13;
                guns[i].Height = 25;
                guns[i].Enabled = false;
                guns[i].Visible = true;
                // Guns sit at the paddle's ends and overlap its top by 4 px.
                guns[i].Top = platform.Top - guns[i].Height + 4;
                if (i == 0)
                {
                    guns[i].Left = platform.Left;
                }
                else
                {
                    guns[i].Left = platform.Left + platform.Width - guns[i].Width;
                }
                this.Controls.Add(guns[i]);
            }
        }

        private void rocketsTimer_Tick(object sender, EventArgs e)
        {
            // Each 500 ms tick fires a new pair from the paddle's two ends. gameTimer_Tick moves
            // them once they are in bulletsList.
            Button[] rockets = new Button[2];

            for (int i = 0; i < rockets.Length; i++)
            {
                rockets[i] = new Button();
            }

            for (int i = 0; i < rockets.Length; i++)
            {
                rockets[i].Text = "";
                rockets[i].BackColor = Color.Orange;
                rockets[i].Width = 10;
                rockets[i].Height = 20;
                rockets[i].Enabled = false;
                rockets[i].Top = platform.Top - rockets[i].Height;
                if (i == 0)
                {
                    rockets[i].Left = platform.Left;
                }
                else
                {
                    rockets[i].Left = platform.Left + platform.Width - rockets[i].Width;
                }
                this.Controls.Add(rockets[i]);
                bulletsList.Add(rockets[i]);
            }
        }
    }
}
