/*
 * Browser-style back/forward history of AdItems that drives two optional IconButtons. SavePosition
 * appends an item after the current node. GoBack and GoForth, wired to the button clicks, move the
 * node pointer through the linked list and raise GotoItem with the new current item. UpdateButtons
 * sets each button's MyEnabled after every change.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using WelteRio.Player.Model;
using WelteRio.Player.Platform;

namespace WelteRio.Player.View
{
    internal sealed class NavigationHistory
    {
        private readonly LinkedList<AdItem> _history = new LinkedList<AdItem>();

        private LinkedListNode<AdItem> _currentPos;
        private readonly IconButton _btnBack;
        private readonly IconButton _btnForth;

        internal NavigationHistory( IconButton back, IconButton forth )
        {
            _btnBack = back;
            _btnForth = forth;

            if ( null != _btnBack )
            {
                _btnBack.Click += ( d, e ) => GoBack();
                // Each template is applied before UpdateButtons sets MyEnabled at the end of the
                // constructor.
                _btnBack.ApplyTemplate();
            }
            if ( null != _btnForth )
            {
                _btnForth.Click += ( d, e ) => GoForth();
                _btnForth.ApplyTemplate();
            }

            UpdateButtons();
        }

        internal void Clear()
        {
            _history.Clear();
            _currentPos = null;
            UpdateButtons();
        }

        internal void SavePosition( AdItem item )
        {
            // After going back, every entry past the current node is dropped, so a new item
            // replaces the forward branch: at B in A,B,C, saving D gives A,B,D.
            if ( _history.Count > 0 )
            {
                // handle out-of-order calls
                while ( _history.Last != _currentPos )
                    _history.RemoveLast();
            }

            // Do not add duplicates
            if ( _history.Count == 0 || _history.Last.Value != item )
            {
                // Only consecutive duplicates are suppressed, so saving A, then B, then A keeps
                // three entries.
                _history.AddLast( item );
                _currentPos = _history.Last;
                UpdateButtons();
            }
        }

        internal event RoutedEventHandler GotoItem;

        private bool CanGoBack()
        {
            // A null _currentPos, meaning the history is empty, disables both buttons.
            return null != _currentPos && _currentPos != _history.First;
        }

        private bool CanGoForth()
        {
            return null != _currentPos && _currentPos != _history.Last;
        }

        private void GoBack()
        {
            // With an empty history, _currentPos and First are both null, so nothing happens;
            // GoForth behaves the same with Last.
            if ( _currentPos != _history.First )
            {
                _currentPos = _currentPos.Previous;
                UpdateButtons();
                FireGotoItem();
            }
        }

        private void GoForth()
        {
            if ( _currentPos != _history.Last )
            {
                _currentPos = _currentPos.Next;
                UpdateButtons();
                FireGotoItem();
            }
        }

        private void FireGotoItem()
        {
            if ( null != GotoItem )
            {
                // Item is the node that is current after the move.
                var e = new AdItemEventArgs { Item = _currentPos.Value };
                GotoItem( this, e );
            }
        }

        private void UpdateButtons()
        {
            if ( null != _btnBack ) _btnBack.MyEnabled = CanGoBack();
            if ( null != _btnForth ) _btnForth.MyEnabled = CanGoForth();
        }
    }
}
