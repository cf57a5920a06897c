/*
 * Contract for sign-in state, where CurrentUser gives subscribers the signed-in account and
 * IsAuthenticated exposes the login state as an observable of bool.
 */
using AppShopingCart.Core.Models.Account;
using System;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;

namespace AppShopingCart.Core.Services
{
    public interface ISessionService
    {

        string CurrentEnvironment { get; }
        BehaviorSubject<Account> CurrentUser { get; }
        Task<Account> SignIn(string username, string password, bool rememberme=false, CancellationToken ct=default);
        Task Signout();
        Task<bool> RefreshLogin();
        IObservable<bool> IsAuthenticated { get; }

    }
}
