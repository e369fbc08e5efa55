/*
 * Update and Draw have empty bodies, so calling either does nothing.
 */
namespace Cleaner
{
    public class MenuTest
    {
        public void Update(MyGameTime time)
        {

        }

        public void Draw(MyGameTime time)
        {

        }
    }
}
