/*
 * Drives a horizontal ScrollRect map. On enable it animates from where the ScrollRect sits to the
 * saved spot of the most recently unlocked stage and level. The arrow buttons snap the map between
 * episode start positions. Movement runs in coroutines that change the normalized position in
 * about 20 equal steps, one per frame. The canMove flag blocks new button moves until the running
 * coroutine finishes. currentPos is shared by Init, the button handler, the snap search and
 * ButtonView, and it is refreshed from the ScrollRect whenever BackgroundScroll raises
 * OnUpdatedContentPos.
 */
using System.Collections;
using StageNS.Enum;
using UnityEngine;
using UnityEngine.UI;

namespace UI.Maps
{
    public class MapScrollView : MapContentPos
    {
        [SerializeField] private GameObject PrevArrowBtn;

        [SerializeField] private GameObject NextArrowBtn;


        private ScrollRect scrollRect;
        private const int totalEpisode = 5;
        private const int movement = 20;
        private int currentEposide;
        private decimal currentPos;
        private bool canMove = true;

        private int RecentylyUnlockedStageId
        {
            get { return Manager.GameManager.Instance.Profile.Stage.RecentlyUnlockedStage; }
        }

        private int RecentlyUnlockedLevelId
        {
            get { return Manager.GameManager.Instance.Profile.Stage.RecentlyUnlockedLevel; }
        }

        private void Init()
        {
            scrollRect = GetComponent<ScrollRect>();

            var latestStage = (StageEnum) RecentylyUnlockedStageId;

            var latestLevel = (LevelEnum) RecentlyUnlockedLevelId;

            try
            {
                // Throws for any stage or level id that has no table entry; the catch then falls
                // back to the left edge.
                currentPos = LevelPos[latestStage][latestLevel];
            }
            catch (System.Exception)
            {
                currentPos = new decimal(0);
            }

            decimal startPos = GetCurrentPos;

            canMove = false;
            // If the ScrollRect already sits at or past the target, MoveToRight's loop never runs
            // and canMove is set back to true at once.
            StartCoroutine(MoveToRight(startPos, this.currentPos));

            // Runs on the target value held in currentPos, not on the spot reached so far, because
            // the animation has only just started.
            ButtonView();
        }

        private void SetUpContentPos(decimal newPos)
        {
            scrollRect.horizontalNormalizedPosition = (float) newPos;
        }

        private IEnumerator MoveToRight(decimal currentPos, decimal maxPos)
        {
            decimal valueToBeAdded = maxPos - currentPos;
            // The step is a twentieth of the distance. For example, going from 0 to 0.209 moves
            // 0.01045 a frame and arrives after 20 frames.
            decimal average = valueToBeAdded / movement;

            while (currentPos < maxPos)
            {
                currentPos += average;
                SetUpContentPos(currentPos);
                yield return null;
            }

            canMove = true;
        }

        private IEnumerator MoveToLeft(decimal currentPos, decimal minPos)
        {
            decimal valueToBeAdded = (currentPos - minPos);
            decimal average = valueToBeAdded / movement;

            while (currentPos > minPos)
            {
                currentPos -= average;
                SetUpContentPos(currentPos);
                yield return null;
            }

            canMove = true;
        }

        private void MoveContent(string direction)
        {
            canMove = false;

            decimal targetPos = GetEpisodeContentPos(direction);

            if (direction == "Next")
            {
                StartCoroutine(MoveToRight(this.currentPos, targetPos));
            }
            else if (direction == "Prev")
            {
                StartCoroutine(MoveToLeft(this.currentPos, targetPos));
            }
        }

        private decimal GetCurrentPos
        {
            get
            {
                return (decimal) scrollRect.horizontalNormalizedPosition;
            }
        }

        public decimal GetEpisodeContentPos(string direction)
        {
            // Rounding to four places keeps small float leftovers from the ScrollRect from
            // deciding a comparison against the table entries.
            currentPos = System.Math.Round(currentPos, 4);
            // Worked cases from 0.300: Next returns 0.422, the first larger entry. Prev finds
            // 0.422 at index 2 and returns 0.210. From exactly 0.210, Prev matches index 1 and
            // returns 0. From above 0.844, Prev returns 0.844.
            for (int i = 0; i < EpisodePos.Length; i++)
            {
                if (currentPos < EpisodePos[i] && direction == "Next")
                {
                    return EpisodePos[i];
                }
                else if (currentPos <= EpisodePos[i] && direction == "Prev" && i > 0)
                {
                    return EpisodePos[i - 1];
                }
                else if (currentPos > EpisodePos[EpisodePos.Length - 1] && direction == "Prev")
                {
                    return EpisodePos[EpisodePos.Length - 1];
                }
            }

            // Reached for Next at or past 0.844, and for any direction string other than Next or
            // Prev. With Next, MoveToRight then gets a target below its start, so the map stays
            // where it is.
            return new decimal(0);
        }

        public void OnButtonMoveClicked(string direction)
        {
            // Reads the live ScrollRect value so that any drag since the last move is taken into
            // account.
            currentPos = GetCurrentPos;
            if ((currentPos < EpisodePos[4] || currentPos > new decimal(0)) && canMove)
            {
                MoveContent(direction);
            }
        }

        private void OnUpdatedContentPos()
        {
            currentPos = GetCurrentPos;
            ButtonView();
        }

        private void ButtonView()
        {
            // Each end only switches one arrow off. Both arrows come back on only when the
            // position is strictly between the ends.
            if (currentPos >= EpisodePos[4])
            {
                NextArrowBtn.SetActive(false);
            }
            else if (currentPos <= EpisodePos[0])
            {
                PrevArrowBtn.SetActive(false);
            }
            else
            {
                NextArrowBtn.SetActive(true);
                PrevArrowBtn.SetActive(true);
            }
        }

        private void OnEnable()
        {
            Init();
            // Subscribes after Init, so later position updates keep currentPos and the arrows in
            // step with manual scrolling.
            BackgroundScroll.OnUpdatedContentPos += OnUpdatedContentPos;
        }

        private void OnDisable()
        {
            BackgroundScroll.OnUpdatedContentPos -= OnUpdatedContentPos;
        }
    }
}
