/*
 * Checks the seeded main and side menus through the contracts of the menu services. Create looks
 * up each internal service class by name in the assembly that holds UsersService, builds it with
 * its non-public constructor and casts it to the requested contract. One test reads the main-menu
 * tabs and the Administration children in order. The other reads the side menu for view
 * Client/Details with id 1, and checks that an unknown view yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J8: main and side menus (MainMenuService, SideMenuService, BaseService.GetSideMenuList) from the seeded menus.</summary>
    public class J08_MenusTests
    {
        /// <summary>The two menu services are internal classes: made the way the host makes them, used through their contracts.</summary>
        private static T Create<T>(string className)
        {
            // GetType with true throws if the class name is wrong. CreateInstance with true allows
            // a non-public constructor. The cast throws if the class does not implement T.
            return (T)Activator.CreateInstance(typeof(UsersService).Assembly.GetType("HIFIS.DOMAIN.BusinessServices." + className, true), true);
        }

        [Fact]
        public void MainMenuTabsComeWithTheirChildrenInOrder()
        {
            Authentication auth = TestSession.SignIn();

            List<MainMenuItem> tabs = Create<IMainMenuService>("MainMenuService").GetMainMenuTabs(true, auth);

            Assert.Equal(new[] { "Home", "Clients", "Administration" }, tabs.Select(t => t.NameE).ToArray());
            MainMenuItem admin = tabs.Single(t => t.NameE == "Administration");
            Assert.Equal(new[] { "Users", "Lookup Tables", "Application Settings" }, admin.ChildMenuItems.Select(c => c.NameE).ToArray());
            Assert.Equal("/Users/Index", admin.ChildMenuItems[0].URL);
            // The first child carries its right ID and has no children of its own.
            Assert.Equal(810, admin.ChildMenuItems[0].RightID);
            Assert.Empty(admin.ChildMenuItems[0].ChildMenuItems);
        }

        [Fact]
        public void SideMenuOfAViewCarriesItsParameters()
        {
            Authentication auth = TestSession.SignIn();

            // The 1 passed here comes back as the value of the Comments item's single parameter.
            List<SideMenuContract> menu = Create<ISideMenuService>("SideMenuService").GetSideMenu(1, "Client/Details", auth);

            SideMenuContract client = Assert.Single(menu);
            Assert.Equal("Client", client.Title);
            Assert.Equal(new[] { "Details", "Comments" }, client.SubMenutItems.Select(s => s.Title).ToArray());
            SideMenuContract comments = client.SubMenutItems[1];
            Assert.Equal("Comments", comments.ControllerName);
            Assert.Equal(903, comments.RightID);
            Assert.Equal(1, Assert.Single(comments.Parameters).Value);
            // With no parameters and an unknown view path, the shared base method returns an empty
            // list.
            Assert.Empty(new ClientService().GetSideMenuList(new List<SideMenuParameter>(), "No/Such/View", auth));
        }
    }
}
