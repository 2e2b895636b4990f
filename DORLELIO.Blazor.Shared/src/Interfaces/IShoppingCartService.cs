/*
 * Shopping cart of room search requests. Items are added per room category or per room for a date
 * range, sent as a whole list, removed one at a time or cleared. CanAddShoppingCartItem lets
 * callers check a room and range before adding, and events report cart changes and the new count.
 * Category items take DateTime bounds, while room items take DateOnly.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories;
using DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;
using System;
using System.Collections.Generic;

namespace DORLELIO.Blazor.Shared.Interfaces
{
    public interface IShoppingCartService
    {
        event EventHandler ShoppingCartChanged;
        event EventHandler<int> ShoppingCartCountChanged;

        List<RoomSearchRequestDTO> GetCurrentShoppingCart();
        void SendToShoppingCart(List<RoomSearchRequestDTO> shoppingCartItemViewModels);
        void AddRoomCategoryShoppingCartItem(RoomCategoryDTO roomCategory, DateTime from, DateTime until, int count = 0);
        void AddRoomShoppingCartItem(Guid? referenceId, DateOnly from, DateOnly until, int count = 0, RoomCategoryDTO roomCategory = null);
        void RemoveShoppingCartItem(RoomSearchRequestDTO shoppingCartItemViewModel);
        bool CanAddShoppingCartItem(Guid? roomId, DateOnly from, DateOnly until);
        void ClearShoppingCart();
    }
}
